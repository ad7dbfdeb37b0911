/*
 * Serializable record holding the play count and three flags that
 * scrUNDEAD_SAVED_UtilityStatistics writes and reads with BinaryFormatter.
 */
using System;
using UnityEngine;

[Serializable]
internal class classUtilityData {
    public int savedAmmountOfTimesPlayedGame;
    public bool savedHasHumanRatedGame;
    public bool saveHasHumanLikedOnFacebook;
    public bool savedHasHumanWatchedAtLeastOneRewardedAd;


    public classUtilityData () {
    }
} // ClassUtilityData
