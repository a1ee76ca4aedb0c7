using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the player's lives, and an empty string once it reaches 0 or less.
/// </summary>
public class LivesTextingPlayer : MonoBehaviour
{
    Text lives;
    // Start is called before the first frame update
    void Start()
    {
        lives = GetComponent<Text>();

    }

    // Update is called once per frame
    void Update()
    {
        if (Sliding.PlayerLives > 0)
        {
            lives.text = Sliding.PlayerLives.ToString();
        }
        else
        {
            lives.text = string.Empty;


        }
    }
}
