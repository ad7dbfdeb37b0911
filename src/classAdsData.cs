using UnityEngine;
using UnityEngine.Advertisements;
using System.Runtime.Serialization.Formatters.Binary;
using System;




[Serializable]
class classAdsData
{
    public bool savedHasHumanDisabledAds;
    public DateTime savedTimeOfLastSimpleUnityAd;
    public DateTime savedTimeOfLastRewardedUnityAd;
}
