/*
 * Starts the match on the first click; done blocks repeat clicks. GameRun fades this sprite and
 * moves the camera up with DOTween, then spawns the right-hand ball and sets GameStart. After one
 * more second it spawns the left-hand ball and removes every ui-tagged object. It then calls act
 * on every Manager, which lets Global begin topping up balls three seconds later, and finally
 * destroys this button.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine.SceneManagement;


public class StartButton : MonoBehaviour {

    public GameObject newballstart;
    bool done;


	void OnMouseDown()
    {


        if (!done)
        {
            done = true;
            StartCoroutine("GameRun");
        }

	}
    IEnumerator GameRun()
    {
        this.gameObject.GetComponent<SpriteRenderer>().DOFade(0, 1.2f);
        Camera.main.transform.DOLocalMoveY(36.5f, 1.5f);
        yield return new WaitForSecondsRealtime(1.5f);
        Instantiate(newballstart, new Vector3(11.14f, 7.46f, 10.87f), transform.rotation);
                Global.GameStart = true;
        yield return new WaitForSecondsRealtime(1f);
                Instantiate(newballstart, new Vector3(-11.14f, 7.46f, 10.87f), transform.rotation);
                GameObject[] uiObjects = GameObject.FindGameObjectsWithTag("ui");
                foreach (GameObject uiObject in uiObjects)
                 Destroy(uiObject.gameObject);

                GameObject[] managers = GameObject.FindGameObjectsWithTag("Manager");
                foreach (GameObject manager in managers)
                 manager.gameObject.GetComponent<Global>().act();

        Destroy(this.gameObject);
    }

	// Update is called once per frame
	void Update () {
	}
}
