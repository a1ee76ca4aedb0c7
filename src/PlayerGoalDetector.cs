/*
 * When a "Balls"-tagged collider enters, lowers the player's lives by one and pops every
 * "Finish"-tagged object, each of which must carry Goalbehaviour.
 */
using UnityEngine;

public class PlayerGoalDetector : MonoBehaviour
{
    void OnTriggerEnter(Collider Col)
    {
        if (Col.gameObject.tag == "Balls")
        {
            Sliding.PlayerLives--;
            GameObject[] gos = GameObject.FindGameObjectsWithTag("Finish");
            foreach (GameObject go in gos)
            {
                go.GetComponent<Goalbehaviour>().goal();
            }
        }
    }
}
