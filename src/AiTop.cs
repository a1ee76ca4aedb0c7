/*
 * Controls the top AI paddle, which slides along x rather than z toward the nearest ball. When
 * removed, it spawns a barrier turned 90 degrees about y at z 12.2. TopBothLives is assigned only
 * in the coroutine half a second after Start, and KillDone holds Update back until then.
 * LivesTexting and the gold scripts read this shared count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
public class AiTop : MonoBehaviour
{


    public static int TopBothLives;
    bool KillDone = true;

    public GameObject barier;
    float SpeedOfFollowingTheNearestBall;

    Rigidbody rb;
    float RandomOffset;
    IEnumerator KillAndCreateBarriere()
    {
        transform.DOScale(0, .3f);
        yield return new WaitForSecondsRealtime(0.3f);
        Instantiate(barier, new Vector3(0, 3.2f, 12.2f), Quaternion.Euler(0, 90, 0));

        Destroy(gameObject);
    }
    IEnumerator doafter1sec()
    {
        yield return new WaitForSecondsRealtime(.5f);
        TopBothLives = Global.GlobalLives;
        KillDone = false;
    }
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("doafter1sec");
        rb = GetComponent<Rigidbody>();
        SpeedOfFollowingTheNearestBall = Random.Range(1f, 3f);
    }
    private void OnCollisionEnter()
    {
        // The offset is drawn from -1 to 2, so on average the paddle aims half a unit toward +x of
        // the ball, unlike the ±2 range on the side paddles.
        RandomOffset = Random.Range(-1f, 2f);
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
        // Following is limited to balls whose x lies strictly between -6 and 6.
        if (closestBall.transform.position.x > -6f)
        {
            if (closestBall.transform.position.x < 6f)
            {

                rb.MovePosition(Vector3.Lerp(transform.position, new Vector3(RandomOffset + closestBall.transform.position.x, transform.position.y, transform.position.z), SpeedOfFollowingTheNearestBall * Time.fixedDeltaTime * 4));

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

       if (TopBothLives <= 0 && KillDone == false)
        {
            KillDone = true;
            StartCoroutine("KillAndCreateBarriere");

        }

    }

}
