/*
 * Reloads main_level once the match ends, whether the player runs out of lives or all three AI
 * sides do while the player still has some. triggerevent starts true, which blocks both checks for
 * the first real-time second. PlayerLives is then copied from Global.GlobalLives. Setting the flag
 * again makes the reload fire only once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Sliding : MonoBehaviour {

    public static int PlayerLives;

    private bool triggerevent = true;

	// Use this for initialization
	void Start () {
        StartCoroutine("doafter1sec");
	}

    IEnumerator doafter1sec()
    {
        yield return new WaitForSecondsRealtime(1f);
        triggerevent = false;
        PlayerLives = Global.GlobalLives;

    }



    IEnumerator GameOver()
    {
        Global.PlaySessionCounterBeforeShowingAds = 0;
        SceneManager.LoadScene("main_level");
     
        return null;
    }
    IEnumerator YouWin()
    {
        Global.PlaySessionCounterBeforeShowingAds = 0;
        SceneManager.LoadScene("main_level");
        return null;
    }

	// Update is called once per frame
	void Update () {

        if (PlayerLives <= 0 && !triggerevent)
        {
            triggerevent = true;
            StartCoroutine("GameOver");
        }


        // The loss check runs first and sets triggerevent, so a frame meeting both conditions
        // counts as a loss.
        if (AiLEFT.LeftBothLives <= 0 && AiRight.RightBothLives <= 0 && AiTop.TopBothLives <= 0 && PlayerLives > 0 && !triggerevent)
        {
            triggerevent = true;
            StartCoroutine("YouWin");
        }

	}
}
