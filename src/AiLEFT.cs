/*
 * Drives the left AI paddle: on each physics step while Global.GameStart is set, it eases along z
 * toward the nearest ball, and once its shared life count reaches zero it shrinks away and is
 * replaced by a barrier. The static LeftBothLives is loaded from Global.GlobalLives, lowered by
 * the left goal detector and read by the HUD and gold scripts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
public class AiLEFT : MonoBehaviour
{
    public static int LeftBothLives;

    /// <summary>
    /// Starts true so Update cannot remove the paddle until the half-second delayed reload has run.
    /// It is set true again once removal begins, so the removal runs only once.
    /// </summary>
    private bool KillDone = true;
    float RandomOffset;
    Rigidbody rb;
    float SpeedOfFollowingTheNearestBall;
    public GameObject barier;
    IEnumerator KillAndCreateBarriere()
    {
        transform.DOScale(0, .3f);
        yield return new WaitForSecondsRealtime(0.3f);
        Instantiate(barier, new Vector3(-12.2f, 3.2f, 0), Quaternion.Euler(0, 0, 0));

        Destroy(gameObject);
    }
    IEnumerator doafter1sec()
    {
        yield return new WaitForSecondsRealtime(.5f);
        LeftBothLives = Global.GlobalLives;
        KillDone = false;
    }
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("doafter1sec");
        LeftBothLives = Global.GlobalLives;
        rb = GetComponent<Rigidbody>();
        SpeedOfFollowingTheNearestBall = Random.Range(1f, 3f);
    }
    private void OnCollisionEnter()
    {
       RandomOffset = Random.Range(-2f, 2f);
       SpeedOfFollowingTheNearestBall = Random.Range(1f, 3f);


    }
    void TheClosestBallFinder()
    {
        float distanceToClosestBall = Mathf.Infinity;
        GameObject closestBall = null;
        GameObject[] allBalls = GameObject.FindGameObjectsWithTag("Balls");
        

            foreach (GameObject currentBall in allBalls)
            {
                float distanceToBall = (currentBall.transform.position - this.transform.position).sqrMagnitude;
                if (distanceToBall < distanceToClosestBall)
                {
                    distanceToClosestBall = distanceToBall;
                    closestBall = currentBall;
                }
            }
        if (closestBall.transform.position.z > -5.8f)
        {
            if (closestBall.transform.position.z < 5.8f)
            {

                // The Lerp factor is speed × fixedDeltaTime × 4. With a speed of 2 and a 0.02 s
                // step that is 0.16, so each step covers 16% of the remaining gap.
                rb.MovePosition(Vector3.Lerp(transform.position, new Vector3(transform.position.x, transform.position.y, RandomOffset + closestBall.transform.position.z), SpeedOfFollowingTheNearestBall * Time.fixedDeltaTime * 4));

            }
        }
    }
    void FixedUpdate()
    {

        if (Global.GameStart)
        {
            TheClosestBallFinder();

        }
    }


    // Update is called once per frame
    void Update()
    {

       if (LeftBothLives <=0 && KillDone == false)
        {
            KillDone = true;
            StartCoroutine("KillAndCreateBarriere");

        }

    }

}
