using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the left side's lives, and an empty string once it reaches 0 or less.
/// </summary>
public class LivesTextingLeft : MonoBehaviour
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
        if (AiLEFT.LeftBothLives > 0)
        {
            lives.text = AiLEFT.LeftBothLives.ToString();
        }
        else
        {
            lives.text = string.Empty;


        }
    }
}
