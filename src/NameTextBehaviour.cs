using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class NameTextBehaviour : MonoBehaviour
{

    Text nameText;

    // Start is called before the first frame update
    void Start()
    {

        // An empty stored name is replaced with "Player"; a missing key returns "a" and is left as
        // it is.
        if (PlayerPrefs.GetString("Name", "a") == string.Empty)
        {
            PlayerPrefs.SetString("Name", "Player");

        }
        nameText = GetComponent<Text>();
        nameText.DOFade(.6f, 1f);


    }

    // Update is called once per frame
    void Update()
    {
        // The prompt is refreshed until the game starts, then a 1 s fade-out is started every
        // frame.
        if (Global.GameStart ==false)
        {
            nameText.text ="准备好 !\n"+PlayerPrefs.GetString("Name", "a");

        }
        else
        {
            nameText.DOFade(0f, 1f);

        }

    }
}
