using UnityEngine;

// Unity Ads
using UnityEngine.Advertisements;

public class scrUNDEAD_UnityAdsManager : MonoBehaviour {

    #region -- UNITY ADS  Functionality --

    // To check whether the simple ad (The one that can happen right after a human has completed a stage) is ready or not
    public bool Get_IsReadyUnityAd_Simple () {
        // Checks the "video" placement, though PlayUnityAd_Simple checks and shows the default
        // placement.
        return Advertisement.IsReady("video");
    } // Get_IsReadyUnityAd_Simple

    // To check whether the rewarded ad is ready or not
    public bool Get_IsReadyUnityAd_Rewarded () {
        return Advertisement.IsReady("rewardedVideo");
    } // Get_IsReadyUnityAd_Rewarded


    public void PlayUnityAd_Simple () {
        if ( Advertisement.IsReady() ) {

            Advertisement.Show();

        } // if

    } // PlayUnityAd_Simple



    /// <summary>
    /// Does nothing when the rewarded placement is not ready, so no callback and no reward follow.
    /// </summary>
    public void PlayUnityAd_Rewarded () {
        if ( Advertisement.IsReady( "rewardedVideo" ) ) {

            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show( "rewardedVideo" , options );

    
            // Stamps the simple-ad time as soon as the rewarded ad starts, whatever its result.
            scrUNDEAD_SAVED_GlobalAdsManager.instance.SetSave_TimeOfLastSimpleUnityAdAsNow();


        } // if

    } // PlayUnityAd_Rewarded







    /// <summary>
    /// Only Finished grants gems; Skipped and Failed just log.
    /// </summary>
    private  void HandleShowResult ( ShowResult result ) {
        switch ( result ) {
            case ShowResult.Finished:

            Debug.Log( "The ad was successfully shown." );

            // Give the human the reward for one fully watched video

            // If it's the first rewarded ad the human has watched, report it once
            if (scrUNDEAD_SAVED_UtilityStatistics.instance.Get_HasHumanWatchedAtLeastOneRewardedAd() == false)
                {
                // Sent before the flag is saved, so the event goes out only while the flag is
                // false.
                scrUNDEAD_UnityAnalytics_Manager.instance.TriggerCustomEvent_HumanSawFirstRewardedAd();

                scrUNDEAD_SAVED_UtilityStatistics.instance.SetSave_HasHumanWatchedAtLeastOneRewardedAd( true );
            }


            // The same setting value is read twice; the panel shows the amount that was just
            // added.
            scrUNDEAD_SAVED_GemsManager.instance.SetSave_AddGems( scrUNDEAD_DeveloperGameSettings.instance.Get_GemsToGiveFor_EveryRewardedVideoCompleted() );

            scrUNDEAD_SAVED_GlobalAdsManager.instance.SetSave_TimeOfLastRewardedUnityAdAsNow();


            // If The Buy Gems Panel Is Active, show The Have Been Bought Panel
            if ( scrCanvas_BuyGems_Manager.instance.isActiveAndEnabled ) {

                scrCanvas_BuyGems_Manager.instance.ShowGemsHaveBeenBoughtPanel( scrUNDEAD_DeveloperGameSettings.instance.Get_GemsToGiveFor_EveryRewardedVideoCompleted() );

            } // if

                break;
            case ShowResult.Skipped:

            Debug.Log( "The ad was skipped before reaching the end." );

                break;
            case ShowResult.Failed:

            Debug.LogError( "The ad failed to be shown." );

                break;
        }
    } // HandleShowResult



    #endregion



} // scrUNDEAD_UnityAdsManager
