using UnityEngine;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System;



[Serializable]
class classGemsData
{
    // data about progression
    public int savedAmmountOfGems;    // in bank

    // data about Gift every 24 hours
    public DateTime savedDateTimeOfLastGemsGift;
}



// only lets the gems data type be read back from the save file
sealed class classGemsDataBinder : SerializationBinder
{
    /// <summary>
    /// Any other type name throws, so the save file can only yield classGemsData.
    /// </summary>
    public override Type BindToType(string assemblyName, string typeName)
    {
        if (typeName == typeof(classGemsData).FullName)
        {
            return typeof(classGemsData);
        }

        throw new SerializationException("Unexpected type in gems data: " + typeName);
    }
}



/// <summary>
/// Singleton holding the gem count and last gift time in memory, mirrored to gemsData.dat on every
/// change.
/// </summary>
public class scrUNDEAD_SAVED_GemsManager : MonoBehaviour
{

    #region SETUP THE INSTANCE:

    // create private static one time instance
    private static scrUNDEAD_SAVED_GemsManager _instance;

    // -----------------------------------------------------


    // create public static instance, with actions on first access (and every following)
    public static scrUNDEAD_SAVED_GemsManager instance
    {
        get
        {
            if (_instance == null)
            {

                // means the instance wasn't set in the awake function and we need to create it manually
                _instance = FindObjectOfType<scrUNDEAD_SAVED_GemsManager>();

            }

            return _instance;
        }
    }

    /// <summary>
    /// Loading happens here, so the first instance has its values before other Start methods run.
    /// </summary>
    private void Awake()
    {
        // check if an instance does NOT exist, or is this one
        if (_instance == null || _instance == this)
        {

            // set this instance to the one time static instance
            _instance = this;


            // load the saved gems data
            Load_GemsData();   



            // don't destroy the game object on scene change, it will contain game control instances and game play manager(s)
            DontDestroyOnLoad(gameObject);
        }
        else
        {

            Destroy(this.gameObject);
        }
    }

    #endregion






    // on gems amount changed
    // so that texts can update instantly
    public delegate void DelegateAmmountOfGemsChanged();
    /// <summary>
    /// Static event, so handlers stay subscribed across instance changes and must unsubscribe
    /// themselves.
    /// </summary>
    public static event DelegateAmmountOfGemsChanged Action_OnAmmountOfGemsChanged;

    #region SAVING/LOADING GEMS EVERY 24 HOURS
    /// <summary>
    /// File.Create truncates any existing file, so each call rewrites the whole record.
    /// </summary>
    public void Save_GemsData()
    {
        BinaryFormatter bf = new BinaryFormatter();
        using FileStream file = File.Create(Application.persistentDataPath + "/gemsData.dat");

        classGemsData gemsData = new classGemsData();

        gemsData.savedAmmountOfGems = currentAmmountOfGems;

        gemsData.savedDateTimeOfLastGemsGift = dateTimeOfLastGemsGift;

        bf.Serialize(file, gemsData);
        file.Close();
    }





    public void Load_GemsData()
    {
        // On first launch the defaults are written right away, so later launches read the file
        // instead.
        if (File.Exists(Application.persistentDataPath + "/gemsData.dat"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            // A file holding any other type makes Deserialize throw a SerializationException,
            // which escapes Awake.
            bf.Binder = new classGemsDataBinder();
            using FileStream file = File.Open(Application.persistentDataPath + "/gemsData.dat", FileMode.Open);

            classGemsData gemsData = (classGemsData)bf.Deserialize(file);
            file.Close();

            currentAmmountOfGems = gemsData.savedAmmountOfGems;
            dateTimeOfLastGemsGift = gemsData.savedDateTimeOfLastGemsGift;
        }

        // else file DOES not exist
        else
        {
            // set to default values form setting points
            currentAmmountOfGems = scrUNDEAD_DeveloperGameSettings.instance.Get_AfterInstallAmmountOfGemsInBank();

            // set time now
            dateTimeOfLastGemsGift = System.DateTime.Now;

            // save first time
            Save_GemsData();           // no need to set the amounts again, cause we know its right because it doesn't exist
        }
    }
    #endregion





    #region AMMOUNT OF GEMS IN BANK (CURRLY)
    /// <summary>
    /// Changed only by the add and subtract methods, and each change is saved at once.
    /// </summary>
    private int currentAmmountOfGems;
    #endregion




    // object for checking time passed over last visit
    private System.DateTime dateTimeOfLastGemsGift;
















    // player bought gems
    public void SetSave_AddGems(int _ammountOfgemsToAdd)
    {
        // set the amount
        currentAmmountOfGems += _ammountOfgemsToAdd;

        // save in file
        Save_GemsData();



        // check the action
        if (Action_OnAmmountOfGemsChanged != null)
        {
            // Handlers run after the file is written, so any count they read has already been
            // saved.
            Action_OnAmmountOfGemsChanged();
        }
    }




    // player spent gems
    public void SetSave_SubtractGems(int _ammountOfgemsToSubtract)
    {
        // set the amount
        currentAmmountOfGems -= _ammountOfgemsToSubtract;

        // save in file
        Save_GemsData();



        // check the action
        if (Action_OnAmmountOfGemsChanged != null)
        {
            Action_OnAmmountOfGemsChanged();
        }

    }







    // human want to know how many gems he has in bank
    public int Get_CurrentAmmountOfGems()
    {
        return currentAmmountOfGems;
    }






    #region THE LAST TIME HUMAN PLAYED + GEMS HE GOT
    // what was the last time the human played and got gems if more
    // than 24 hours
    public DateTime Get_DateTimeOfLastGemsGift()
    {
        return dateTimeOfLastGemsGift;
    }



    // to set new daily gift time
    public void SetSave_DateTimeOfLastGemsGift(DateTime newValue)
    {
        // Saved at once so the gift time survives a restart.
        dateTimeOfLastGemsGift = newValue;

        // save in file
        Save_GemsData();
    }
    #endregion
} // class
