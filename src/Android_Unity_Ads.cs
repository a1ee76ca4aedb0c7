/*
 * Forwards game calls to Java methods on the current Android activity. Each call looks up
 * com.unity3d.player.UnityPlayer, reads its static currentActivity, and invokes a named method
 * with an id or flag. The first instance becomes a static singleton. Start registers the HuiTui
 * id, Escape triggers OutGame, and VideoHandleAds1 maps a string id into HuiTuiID.
 */
using UnityEngine;
using UnityEngine.UI;

public class Android_Unity_Ads : MonoBehaviour
{
    /// <summary>
    /// Handle to the one kept instance; the static show methods do not need it.
    /// </summary>
    public static Android_Unity_Ads m_Android_Unity_Ads = null;

    public static int ChaPing_Id = 0;//插屏广告ID
    public static int ShiPin_Id = 0;//视频广告ID

    private int HuiTuiID = 0;

    private void Awake()
    {
        // Keeps the first instance to wake. Any later instance destroys its whole GameObject,
        // including other components on it.
        if (m_Android_Unity_Ads == null)
        {
            m_Android_Unity_Ads = this;
        }
        else if (m_Android_Unity_Ads != null)
        {
            Destroy(gameObject);
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        SetHuTui();
    }

    // Update is called once per frame
    void Update()
    {
        // Escape passes 0 to OutGame, whereas Quit passes 1.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = up.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("OutGame", 0);
        }
    }

    /// <summary>
    /// 插屏广告
    /// </summary>
    public static void ChaPingShow()
    {
        Debug.Log("ChaPingId..........." + ChaPing_Id);
        AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = up.GetStatic<AndroidJavaObject>("currentActivity");
        // Passes the static ChaPing_Id, which stays 0 unless other code assigns it.
        jo.Call("ShowChaPing", ChaPing_Id);
    }

    /// <summary>
    /// 视频广告
    /// </summary>
    public void ShiPinShow()
    {
        AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = up.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("ShowVideoAD", ShiPin_Id);
    }


    public void HuTui()
    {
        AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = up.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("SetHuiTui");
    }

    public void SetHuTui()
    {
        AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = up.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("SetHuiTuiID");
    }

    /// <summary>
    /// 横幅显示
    /// </summary>
    public static void HengFuShow()
    {
        Debug.Log("HengFuShow...........");
        AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = up.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("ShowBanner", 0);
    }

    /// <summary>
    /// 横幅关闭
    /// </summary>
    public static void HengFuClose()
    {
        // Only logs; no Java call is made here.
        Debug.Log("HengFuClose...........");
    }

    /// <summary>
    /// 关闭/取消
    /// </summary>
    public void Quit()
    {
        AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = up.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("OutGame", 1);
    }

    /// <summary>
    /// 视频广告回调
    /// </summary>
    /// <param name="_id"></param>
    public void VideoHandleAds1(string _id)
    {
        // Only "0" and "1" change HuiTuiID; any other string, including null, matches no case and
        // leaves the value as it was.
        switch (_id)
        {
            case "0":
                HuiTuiID = 0;
                break;
            case "1":
                HuiTuiID = 1;
                break;
        }
    }

    /// <summary>
    /// 视频广告回调
    /// </summary>
    /// <param name="_id"></param>
    public void VideoHandleAds(string _id)
    {
    }
}
