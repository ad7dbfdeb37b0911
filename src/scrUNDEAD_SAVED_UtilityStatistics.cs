/*
 * Keeps a persistent play counter and three yes/no flags (rated, liked, watched a rewarded ad)
 * across app runs. Awake keeps a single surviving instance, loads the data file and counts this
 * launch; each setter updates its field and immediately rewrites the whole file. The file under
 * Application.persistentDataPath holds a classUtilityData written with BinaryFormatter and read
 * back through a binder that accepts only that type.
 */
using System;
using UnityEngine;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

public class scrUNDEAD_SAVED_UtilityStatistics : MonoBehaviour {


    // Singleton Section
    private static scrUNDEAD_SAVED_UtilityStatistics _instance;

    /// <summary>
    /// Falls back to a scene search when no Awake has registered an instance yet, and returns null
    /// if none exists.
    /// </summary>
    public static scrUNDEAD_SAVED_UtilityStatistics instance {
        get {
            if (_instance == null) {
                _instance = GameObject.FindObjectOfType<scrUNDEAD_SAVED_UtilityStatistics>();

            } // if
          
            return _instance;

        } // get


    } // Get Set Instance
    // Singleton Section - END


    // Saved / Loaded Variables

    // Ammonut Of Times Played Game
    private int ammountOfTimesPlayedGame;

    // Has the human rated the game?
    private bool hasHumanRatedGame;

    // Has The Human Liked The Game On Facebook?
    private bool hasHumanLikedOnFacebook;

    // Has the human watched at least one rewarded ad?
    private bool hasHumanWatchedAtLeastOneRewardedAd;


    // Only lets the save file's own type be read back
    private sealed class UtilityDataBinder : SerializationBinder {
        /// <summary>
        /// Any type name other than classUtilityData makes deserialization throw, so a file naming
        /// other types is rejected instead of being turned into objects.
        /// </summary>
        public override Type BindToType (string assemblyName, string typeName) {
            if ( typeName == typeof( classUtilityData ).FullName ) {
                return typeof( classUtilityData );
            } // if

            throw new SerializationException( "Unexpected type in save file: " + typeName );
        } // BindToType
    } // UtilityDataBinder



    private void Awake () {
        // The first instance to wake registers itself and survives scene loads; any later copy
        // destroys its own GameObject, so only one set of statistics exists.
        if ( _instance == null || _instance == this ) {
            _instance = this;
            
            // Loading here also counts this launch as one play, since Load_UtilityData increments
            // the counter.
            Load_UtilityData();

            DontDestroyOnLoad( this.gameObject );

        } else {
            Destroy( this.gameObject );
        } // if - else
    } // Awake



    public void Save_UtilityData () {

        BinaryFormatter bf = new BinaryFormatter();

        using FileStream file = File.Create( Application.persistentDataPath + "/utilityData.dat" );

        // Each save rebuilds the record from all four fields and File.Create replaces the old
        // file, so the file holds the full current state rather than a change.
        classUtilityData data = new classUtilityData();

        data.savedAmmountOfTimesPlayedGame = ammountOfTimesPlayedGame;
        data.savedHasHumanRatedGame = hasHumanRatedGame;
        data.saveHasHumanLikedOnFacebook = hasHumanLikedOnFacebook;
        data.savedHasHumanWatchedAtLeastOneRewardedAd = hasHumanWatchedAtLeastOneRewardedAd;




        bf.Serialize( file , data );

        file.Close();

    } // Save_UtilityData



    public void Load_UtilityData () {

        if ( File.Exists( Application.persistentDataPath + "/utilityData.dat" ) ) {


            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new UtilityDataBinder();

            using FileStream file = File.Open( Application.persistentDataPath + "/utilityData.dat" , FileMode.Open );

            // A malformed file or one naming another type throws here, and with no catch the
            // exception leaves Load_UtilityData and Awake.
            classUtilityData data = ( classUtilityData ) bf.Deserialize( file );

            file.Close();


            ammountOfTimesPlayedGame = data.savedAmmountOfTimesPlayedGame;
            // Each load counts one more play: a saved count of 4 becomes 5 and is written back at
            // once.
            ammountOfTimesPlayedGame++;
            hasHumanRatedGame = data.savedHasHumanRatedGame;
            hasHumanLikedOnFacebook = data.saveHasHumanLikedOnFacebook;
            hasHumanWatchedAtLeastOneRewardedAd = data.savedHasHumanWatchedAtLeastOneRewardedAd;

            Save_UtilityData();



        } else {

            // No file means a first run, so this launch is play number 1 and every flag starts
            // false before the first file is written.
            ammountOfTimesPlayedGame = 1;
            hasHumanRatedGame = false;
            hasHumanLikedOnFacebook = false;
            hasHumanWatchedAtLeastOneRewardedAd = false;



            Save_UtilityData();

        } // if - else

    } // Load_UtilityData


    public int Get_AmmountOfTimesPlayedGame () {

        return ammountOfTimesPlayedGame;
    } // Get_AmmountOfTimesPlayedGame

    public bool Get_HasHumanRatedGame () {

        return hasHumanRatedGame;
    } // Get_HasHumanRatedGame


    /// <summary>
    /// Both branches store the given value and save, so this acts like the other setters.
    /// </summary>
    public void SetSave_HasHumanRatedGame (bool _newValue) {
        if ( _newValue == true ) {
            hasHumanRatedGame = true;
            
            Save_UtilityData();

        } else if ( _newValue == false ) {
            hasHumanRatedGame = false;

            Save_UtilityData();

        } // if - else
    } // SetSave_HasHumanRatedGame


    public bool Get_HasHumanLikedOnFacebook () {

        return hasHumanLikedOnFacebook;
    } // Get_HasHumanLikedOnFacebook

    /// <summary>
    /// Saving at once means the change is on disk without waiting for any later save.
    /// </summary>
    public void SetSave_HasHumanLikedOnFacebook (bool newValue) {
       
        hasHumanLikedOnFacebook = newValue;

        Save_UtilityData();

    } // SetSave_HasHumanLikedOnFacebook


    public bool Get_HasHumanWatchedAtLeastOneRewardedAd () {

        return hasHumanWatchedAtLeastOneRewardedAd;
    } // Get_HasHumanWatchedAtLeastOneRewardedAd

    public void SetSave_HasHumanWatchedAtLeastOneRewardedAd (bool newValue) {
       
        hasHumanWatchedAtLeastOneRewardedAd = newValue;

        Save_UtilityData();

    } // SetSave_HasHumanWatchedAtLeastOneRewardedAd

} // scrUNDEAD_SAVED_UtilityStatistics
