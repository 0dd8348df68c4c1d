/*
 * Stand-in for the ConsoliAds ad service: shows no ad. It prints what it was asked to show, and a
 * rewarded video counts as watched to its end at once, raising onRewardedVideoAdCompletedEvent.
 */
using UnityEngine;

public class ConsoliAds
{
    public delegate void RewardedVideoAdCompleted();
    public static event RewardedVideoAdCompleted onRewardedVideoAdCompletedEvent;
    public static readonly ConsoliAds Instance = new ConsoliAds();

    public void ShowInterstitial(int sceneIndex) { Debug.Log("[ConsoliAds] interstitial " + sceneIndex); }

    public void ShowRewardedVideo(int sceneIndex)
    {
        Debug.Log("[ConsoliAds] rewarded video " + sceneIndex + " watched");
        onRewardedVideoAdCompletedEvent?.Invoke();
    }
}
