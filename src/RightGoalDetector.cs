/*
 * When a "Balls"-tagged collider enters, pops every "Finish"-tagged object, each needing
 * Goalbehaviour, and then lowers the right paddle's lives by one.
 */
using UnityEngine;

public class RightGoalDetector : MonoBehaviour
{

    void OnTriggerEnter(Collider Col)
    {
        if (Col.gameObject.tag == "Balls")
        {
            GameObject[] gos = GameObject.FindGameObjectsWithTag("Finish");
            foreach (GameObject go in gos)
            {
                go.GetComponent<Goalbehaviour>().goal();
            }
            AiRight.RightBothLives--;
        }
    }
}
