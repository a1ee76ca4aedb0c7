/*
 * Waits three real-time seconds, then loads GiveUsYourName if the WeHaveTheName preference is
 * absent or 0, and main_level otherwise.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class SplashScreenManager : MonoBehaviour {

    IEnumerator switchscene()
    {
        yield return new WaitForSecondsRealtime(3);

        if(PlayerPrefs.GetInt("WeHaveTheName",0) == 0)
        SceneManager.LoadScene("GiveUsYourName");
        else 
            SceneManager.LoadScene("main_level");
    }



	// Use this for initialization
	void Start () {
        StartCoroutine("switchscene");
      

	}
}
