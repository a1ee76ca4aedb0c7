using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GenerateNameForTopBoth : MonoBehaviour
{
    public List<string> names;

    public string[] lines;


    string TheNameTodisplay;

    Text nameText;

    // Start is called before the first frame update
    void Start()
    {
        nameText = GetComponent<Text>();

        // Throws if the resource is not in a Resources folder, because textAsset would be null.
        TextAsset textAsset = (TextAsset)Resources.Load("OurListOfNames");
         // Splits on newline characters only, so lines from a CRLF file keep a trailing carriage
         // return.
         lines = textAsset.text.Split("\n"[0]);

        // The int Range excludes its upper bound, so every line can be chosen.
        TheNameTodisplay = lines[UnityEngine.Random.Range(0,lines.Length)];

    }

    // Update is called once per frame
    void Update()
    {
        nameText.text = TheNameTodisplay;

    }
}
