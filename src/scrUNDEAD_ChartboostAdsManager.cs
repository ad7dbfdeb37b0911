/*
 * Keeps a Chartboost interstitial for the default location ready: Start caches one if none is
 * held, and callers can check the cache before showing.
 */
using ChartboostSDK;
using UnityEngine;

public class scrUNDEAD_ChartboostAdsManager : MonoBehaviour
{
    #region Internal Methods

    private void Start()
    {
        if (!Chartboost.hasInterstitial(CBLocation.Default))
        {
            Chartboost.cacheInterstitial(CBLocation.Default);
        }
    } //void Start()

    #endregion

    //----------------------------------------------------

    #region Public Methods

    public bool IsChartboostInterstitialAdCached()
    {
        return Chartboost.hasInterstitial(CBLocation.Default);
    }


    public void ShowChartboostAd_Interstitial()
    {
        Chartboost.showInterstitial(CBLocation.Default);
        // Requests the next ad right away so a later call can find one cached.
        Chartboost.cacheInterstitial(CBLocation.Default);
    }

    #endregion
} //public class scrUNDEAD_ChartboostAdsManager : MonoBehaviour
