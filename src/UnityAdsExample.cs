/*
 * Plays a video ad with a result callback and logs how playback ended.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Events;
using UnityEngine.UI;

public class UnityAdsExample : MonoBehaviour
{

    // Show a rewarded video ad
    public void ShowRewardedAd()
    {
        Debug.Log(222);
       
        // The rewarded placement is shown when ready, the plain video only in its place.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            Debug.Log("rewardedVideo");
            // Both placements send their outcome to HandleShowResult. If neither is ready, nothing
            // is shown and no callback runs.
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
           
        }
        else
        if (Advertisement.IsReady("Video"))
        {
            Debug.Log("Video");
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("Video", options);
        }


    }

    private void HandleShowResult(ShowResult result)
    {
        // Only logs the outcome for Finished, Skipped or Failed; any other enum value matches no
        // case.
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
}
