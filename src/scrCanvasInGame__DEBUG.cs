/*
 * Debug buttons that ask the global ads manager to show a simple or a rewarded Unity ad, each only
 * when that manager reports the ad as ready; otherwise the click does nothing.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class scrCanvasInGame__DEBUG : MonoBehaviour
{
    // ---------------
    // - ADS METHODS -
    // ---------------
    public void DoOnClick_UnitySimpleButton()
    {
        if(scrUNDEAD_SAVED_GlobalAdsManager.instance.Get_IsUnityAdSimple_Ready() == true)
        {
            scrUNDEAD_SAVED_GlobalAdsManager.instance.ShowSimpleUnityAd();
        }
    }
    public void DoOnClick_UnityRewardedButton()
    {
        if (scrUNDEAD_SAVED_GlobalAdsManager.instance.Get_IsUnityAdRewarded_Ready() == true)
        {
            scrUNDEAD_SAVED_GlobalAdsManager.instance.ShowRewardedUnityAd();
        }
    }
}
