/*
 * Holds match state in static fields and, while GameStart is set, shakes the main camera and tops
 * up balls. shake stores a strength and a duration; Update jitters the camera until that time runs
 * out, then snaps it back to a fixed position. act arms the top-up three real-time seconds later,
 * after which a ball spawns at the left point in any frame with at most one Balls-tagged object.
 */
using UnityEngine;
using System.Collections;

public class Global : MonoBehaviour {

    public static int GlobalLives;
    public static bool GameStart  = false;
    public static int PlaySessionCounterBeforeShowingAds = 0;

    private float shakeamount;
    private float shaketimer;

    public GameObject newball;

    private bool addbal = false;

	// Use this for initialization
	void Start () {

        // Statics outlive scene loads, so each new scene resets them here.
        GlobalLives = 4;
        GameStart = false;
        addbal = false;
	}
    IEnumerator activate()
    {
        // Real-time wait, so it is unaffected by Time.timeScale.
        yield return new WaitForSecondsRealtime(3);
        addbal = true;
    }
    public void act()
    {
        StartCoroutine("activate");
    }

    public void shake(float shforce, float shtime)
    {
        shakeamount = shforce;
        shaketimer = shtime;
    }

	// Update is called once per frame
	void Update () {


        if (GameStart)
        {
            if (shaketimer >= 0)
            {
                Vector2 shakepos = Random.insideUnitCircle * shakeamount;
                // The offset is added to the current position each frame, so the camera wanders
                // until the reset below.
                Camera.main.transform.position = new Vector3(Camera.main.transform.position.x + shakepos.x, Camera.main.transform.position.y + shakepos.y, Camera.main.transform.position.z);
                shaketimer -= Time.deltaTime;
            }
            else
            {
               Camera.main.transform.position = new Vector3(0f, 36.8f, Camera.main.transform.position.z);
            }

            int ballcount = GameObject.FindGameObjectsWithTag("Balls").Length;
            if (ballcount <= 1 && addbal)
                Instantiate(newball, new Vector3(-11.14f, 7.46f, 10.87f), transform.rotation);
        }

	}
}
