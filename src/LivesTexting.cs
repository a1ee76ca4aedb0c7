using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the top side's lives, and an empty string once it reaches 0 or less.
/// </summary>
public class LivesTexting : MonoBehaviour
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
        if (AiTop.TopBothLives > 0)
        {
            lives.text = AiTop.TopBothLives.ToString();
        }
        else
        {
            lives.text = string.Empty;


        }
    }
}
