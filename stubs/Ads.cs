// Stands in for the ad SDK's components on 不可销毁: a rewarded video (vidoeScenes) and an
// interstitial (interstitialScenes). An ad is ready once loaded, is used up when shown, and on
// completion the SDK's callback pays out: gm.广告奖励(vidoeScenes.类型) or gm.死亡复活().
using UnityEngine;

public class vidoeScenes : MonoBehaviour
{
    /// <summary>The reward kind the game sets before it shows the video.</summary>
    public static int 类型;

    bool 已加载;

    public bool isReady()
    {
        return 已加载;
    }

    public void loadVideo()
    {
        已加载 = true;
    }

    public void showVideo()
    {
        if (!已加载)
        {
            return;
        }
        已加载 = false;
        Debug.Log("ad: rewarded video played");
        GameObject.Find("GM").GetComponent<gm>().广告奖励(类型);
    }
}

public class interstitialScenes : MonoBehaviour
{
    bool 已加载;

    public bool isReady()
    {
        return 已加载;
    }

    public void loadInterstitialAd()
    {
        已加载 = true;
    }

    public void showInterstitialAd()
    {
        if (!已加载)
        {
            return;
        }
        已加载 = false;
        Debug.Log("ad: interstitial played");
        GameObject.Find("GM").GetComponent<gm>().死亡复活();
    }
}
