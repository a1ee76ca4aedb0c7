/*
 * Moves the right AI paddle along z toward whichever "Balls"-tagged object is nearest, on each
 * physics step once Global.GameStart is set. The aim offset and follow speed are rerolled on every
 * collision. RightBothLives is loaded from Global.GlobalLives and lowered by the right goal
 * detector. When it reaches zero after the half-second reload, the paddle scales to zero, a
 * barrier spawns at x 12.2, and the paddle is destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
public class AiRight : MonoBehaviour
{
    bool KillDone=true;
    public static int RightBothLives;
    public GameObject barier;
    float SpeedOfFollowingTheNearestBall;
    float RandomOffset;
    Rigidbody rb;
    IEnumerator KillAndCreateBarriere()
    {
        transform.DOScale(0, .3f);
        yield return new WaitForSecondsRealtime(0.3f);
        Instantiate(barier, new Vector3(12.2f, 3.2f, 0), Quaternion.Euler(0, 0, 0));

        Destroy(gameObject);
    }
    IEnumerator doafter1sec()
    {
        // Waits half a real-time second, then reloads the lives and arms the removal check in
        // Update.
        yield return new WaitForSecondsRealtime(.5f);
        RightBothLives = Global.GlobalLives;
        KillDone = false;
    }
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("doafter1sec");
        RightBothLives = Global.GlobalLives;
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
        // The paddle follows only while the nearest ball's z lies strictly between -5.8 and 5.8;
        // outside that band it holds still.
        if (closestBall.transform.position.z > -5.8f)
        {
            if (closestBall.transform.position.z < 5.8f)
            {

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

       if (RightBothLives <=0 && KillDone == false)
        {
            KillDone = true;
            StartCoroutine("KillAndCreateBarriere");

        }

    }
}
