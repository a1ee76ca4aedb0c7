using UnityEngine;

public class AdmobInitialisation : MonoBehaviour
{
    // Start is called before the first frame update

    void Start()
    {
        // These identifiers are held only in locals here, so nothing outside this method can read
        // them.
        string appId = "ca-app-pub-0000000000000000~0000000000";
        string interstitialId = "ca-app-pub-0000000000000000/0000000000"; //INTESRTITIAL
        string rewardVideoId = "ca-app-pub-0000000000000000/1111111111"; //REWARD VIDEO
    }

    // Update is called once per frame
    void Update()
    {

    }

}
