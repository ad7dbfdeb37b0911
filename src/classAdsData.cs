/*
 * Holds the saved ads state (whether ads were turned off and when each kind of ad last ran), plus
 * a binder that lets deserialization build only this type and throws on any other type name.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System;




[Serializable]
class classAdsData
{
    public bool savedHasHumanDisabledAds;
    public DateTime savedTimeOfLastSimpleUnityAd;
    public DateTime savedTimeOfLastRewardedUnityAd;
}



// only lets the ads data type be read back from the save file
sealed class classAdsDataBinder : SerializationBinder
{
    public override Type BindToType(string assemblyName, string typeName)
    {
        // Only the full type name is compared; assemblyName is ignored.
        if (typeName == typeof(classAdsData).FullName)
        {
            return typeof(classAdsData);
        }

        throw new SerializationException("Unexpected type in ads data: " + typeName);
    }
}
