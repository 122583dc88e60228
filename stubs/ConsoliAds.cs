// Stand-in for the ads and analytics service: screens and ads are printed, the rewarded video
// (placement 4) raises its shown event, and the removed-ads flag is kept for the run.
using System;
using UnityEngine;

public class ConsoliAds
{
    public static ConsoliAds Instance = new ConsoliAds();

    public static event Action onRewardedVideoAdShownEvent;

    public void LogScreen(string screenName)
    {
        Debug.Log("Screen: " + screenName);
    }

    internal static void RewardedVideoShown()
    {
        if (onRewardedVideoAdShownEvent != null)
            onRewardedVideoAdShownEvent();
    }
}

public static class ConsoliGSSUtills
{
    const int rewardedVideoPlacement = 4;
    static bool adsRemoved;

    public static void showAd(int placement)
    {
        Debug.Log("Ad shown at placement " + placement);
        if (placement == rewardedVideoPlacement)
            ConsoliAds.RewardedVideoShown();
    }

    public static bool areAdsRemoved()
    {
        return adsRemoved;
    }

    public static void removeAds()
    {
        adsRemoved = true;
        Debug.Log("Ads removed");
    }
}
