using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the right side's lives, and an empty string once it reaches 0 or less.
/// </summary>
public class LivesTextingRight : MonoBehaviour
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
        if(AiRight.RightBothLives > 0)
        { 
        lives.text = AiRight.RightBothLives.ToString();
        }
        else
        {
            lives.text = string.Empty;


        }
    }
}
