/*
 * When a "Balls"-tagged collider enters, lowers the left paddle's lives by one and pops every
 * "Finish"-tagged object, each of which must carry Goalbehaviour.
 */
using UnityEngine;

public class LeftGoalDetector : MonoBehaviour
{
    void OnTriggerEnter(Collider Col)
    {
        if (Col.gameObject.tag == "Balls")
        {
            AiLEFT.LeftBothLives--;
            GameObject[] gos = GameObject.FindGameObjectsWithTag("Finish");
            foreach (GameObject go in gos)
            {
                go.GetComponent<Goalbehaviour>().goal();
            }
        }
    }
}
