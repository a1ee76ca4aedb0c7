/*
 * A Balls-tagged object entering this trigger costs the top AI one life and calls goal on every
 * Finish-tagged object.
 */
using UnityEngine;

public class TopGoalDetector : MonoBehaviour {

    void OnTriggerEnter(Collider Col)
    {
        if (Col.gameObject.tag == "Balls")
        {
            AiTop.TopBothLives -= 1;

            GameObject[] gos = GameObject.FindGameObjectsWithTag("Finish");
            foreach (GameObject go in gos)
                go.GetComponent<Goalbehaviour>().goal();
        }
    }
	
}
