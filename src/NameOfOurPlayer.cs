using UnityEngine;
using UnityEngine.UI;
public class NameOfOurPlayer : MonoBehaviour
{

    Text nameText;

    // Start is called before the first frame update
    void Start()
    {
        nameText = GetComponent<Text>();

    }

    // Update is called once per frame
    void Update()
    {
        // Read again every frame so a rename shows at once; "a" appears when no name has been
        // stored.
        nameText.text = PlayerPrefs.GetString("Name", "a");

    }
}
