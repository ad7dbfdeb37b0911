using System;
using UnityEngine;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// Keeps stage progress in stageProgress.dat and the count of completed stages in PlayerPrefs,
/// surviving scene loads.
/// </summary>
public class scrUNDEAD_SAVED_StageProgressionManager : MonoBehaviour {


    // Singleton Section
    private static scrUNDEAD_SAVED_StageProgressionManager _instance;

    /// <summary>
    /// Falls back to a scene search when accessed before Awake has run.
    /// </summary>
    public static scrUNDEAD_SAVED_StageProgressionManager instance {
        get {
            if (_instance == null) {
                _instance = GameObject.FindObjectOfType<scrUNDEAD_SAVED_StageProgressionManager>();

            } // if
          
            return _instance;

        } // get


    } // Get Set Instance
    // Singleton Section - END


    // Saved / Loaded Variables


    private bool [] arrayStageCompletedStatuses;

    private int amountOfStagesCompleted;


    // KEYS

    private string key_AMOUNT_OF_STAGES_COMPLETED = "key_AmountOfStagesCompleted";


    // Only lets the save file's own types be read back
    private sealed class StageProgressBinder : SerializationBinder {
        /// <summary>
        /// Only the save class and its bool array may be bound, so any other type named in the file
        /// throws instead of being created.
        /// </summary>
        public override Type BindToType (string assemblyName, string typeName) {
            if ( typeName == typeof( classStageProgressData ).FullName ) {
                return typeof( classStageProgressData );
            } // if

            if ( typeName == typeof( bool[] ).FullName ) {
                return typeof( bool[] );
            } // if

            throw new SerializationException( "Unexpected type in save file: " + typeName );
        } // BindToType
    } // StageProgressBinder



    private void Awake () {
        if ( _instance == null || _instance == this ) {
            _instance = this;

            // The first run with no PlayerPrefs key seeds the count from the save file if one
            // exists, otherwise from zero.
            if ( !PlayerPrefs.HasKey( key_AMOUNT_OF_STAGES_COMPLETED ) ) {

                if ( File.Exists( Application.persistentDataPath + "/stageProgress.dat" ) ) { // if the save file exists
                    Load_StageProgressionData();

                    // Get_AmmountOfStagesFinished needs the array that Load_StageProgressionData
                    // has just filled, so it must run after it.
                    PlayerPrefs.SetInt( key_AMOUNT_OF_STAGES_COMPLETED , Get_AmmountOfStagesFinished() );

                } else { // if the save file does not yet exist
                    PlayerPrefs.SetInt( key_AMOUNT_OF_STAGES_COMPLETED , 0 );
                } // if - else

            } else { // if the key exists in PLayerPrefs

                // When the key already exists the array is not loaded here, so callers must load
                // it before counting finished stages.
                amountOfStagesCompleted = Get_AmountOfStagesCompleted_FromPLayerPrefs();

            } // if - else

            DontDestroyOnLoad( this.gameObject );

        } else {
            // A second copy arriving with a later scene removes itself so only one manager
            // persists.
            Destroy( this.gameObject );
        } // if - else
    } // Awake



    public void Save_StageProgressionData () {

        BinaryFormatter bf = new BinaryFormatter();

        // File.Create overwrites the whole file on every save.
        using FileStream file = File.Create( Application.persistentDataPath + "/stageProgress.dat" );

        classStageProgressData data = new classStageProgressData();

        data.savedArrayStageCompletedStauses = arrayStageCompletedStatuses;




        bf.Serialize( file , data );

        file.Close();

    } // Save_StageProgressionData



    public void Load_StageProgressionData () {

        if ( File.Exists( Application.persistentDataPath + "/stageProgress.dat" ) ) { // Save File exists


            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new StageProgressBinder();

            using FileStream file = File.Open( Application.persistentDataPath + "/stageProgress.dat" , FileMode.Open );

            classStageProgressData data = ( classStageProgressData ) bf.Deserialize( file );

            file.Close();


            // The loaded array is resized to the current stage total; a shorter saved array leaves
            // the new stages not completed, and any extra saved entries are dropped.
            arrayStageCompletedStatuses = new bool[ scrUNDEAD_DeveloperGameSettings.instance.Get_TotalAmmountOfStages() ];

            Array.Copy( data.savedArrayStageCompletedStauses , arrayStageCompletedStatuses , Math.Min( data.savedArrayStageCompletedStauses.Length , arrayStageCompletedStatuses.Length ) );
   



        } else { // Save File does not exist yet

            arrayStageCompletedStatuses = new bool[ scrUNDEAD_DeveloperGameSettings.instance.Get_TotalAmmountOfStages() ];

            for ( int i = 0 ; i < arrayStageCompletedStatuses.Length ; i++ ) {
                arrayStageCompletedStatuses[ i ] = false;
            } // for


            // Writes an all-false file so that the next load takes the file branch.
            Save_StageProgressionData();

        } // if - else

    } // Load_StageProgressionData





    /// <summary>
    /// Stores the given index as the completed count as is; nothing checks it against the array or
    /// its length.
    /// </summary>
    public void SetSave_AmountOfStagesCompleted (int indexOfStageJustCompleted) {

        PlayerPrefs.SetInt( key_AMOUNT_OF_STAGES_COMPLETED , indexOfStageJustCompleted );

        amountOfStagesCompleted = Get_AmountOfStagesCompleted_FromPLayerPrefs();






    } // SetSave_AmountOfStagesCompleted



    /// <summary>
    /// Throws if the array has not been loaded yet.
    /// </summary>
    public int Get_AmmountOfStagesFinished () {
        int amountOfStagesFinished = 0;

        for ( int i = 0 ; i < arrayStageCompletedStatuses.Length ; i++ ) {
            if ( arrayStageCompletedStatuses[ i ] ) {
                amountOfStagesFinished++;
            } // if

        } // for

        return amountOfStagesFinished;

    } // Get_AmmountOfStagesFinished


    public int Get_AmountOfStagesCompleted_FromPLayerPrefs () {

        // Returns 0 when the key is missing.
        return PlayerPrefs.GetInt( key_AMOUNT_OF_STAGES_COMPLETED );

    } // Get_AmountOfStagesCompleted_FromPLayerPrefs


} // scrUNDEAD_SAVED_StageProgressionManager
