// Stand-in for the mobile ad network behind CommonFunc's banner and interstitials: it shows no ad.
// It prints what would be shown and keeps whether the banner is up.
using UnityEngine;

public static class AdNetwork
{
    public static bool bannerShown;

    public static void RequestBanner()
    {
        Debug.Log("ad: banner requested");
    }

    public static void ShowBanner()
    {
        bannerShown = true;
        Debug.Log("ad: banner shown");
    }

    public static void HideBanner()
    {
        bannerShown = false;
        Debug.Log("ad: banner hidden");
    }

    public static void ShowInterstitial()
    {
        Debug.Log("ad: interstitial shown");
    }
}
