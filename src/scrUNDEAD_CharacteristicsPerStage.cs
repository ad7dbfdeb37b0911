/*
 * Gathers the stage characteristic entries held by eight separate range scripts into one list that
 * lasts for the rest of the run. The first instance through Awake becomes the shared instance. It
 * then copies every source entry in range order, from 001_040 to 281_300, schedules the source
 * GameObjects for destruction and marks itself to survive scene loads. Any later copy destroys
 * itself before building anything.
 */
using System.Collections.Generic;
using UnityEngine;

//This script will be attached as a component in every Stageback_canvas/StageRelatedItems/StageCharacteristics/_StageCharacteristics_## gameobject
public class scrUNDEAD_CharacteristicsPerStage : MonoBehaviour
{
    #region Singleton

    private static scrUNDEAD_CharacteristicsPerStage _instance;

    public static scrUNDEAD_CharacteristicsPerStage instance
    {
        get
        {
            // Unity's overloaded equality makes a destroyed component compare equal to null, so
            // once the kept object is gone the getter searches the scene again instead of
            // returning a dead reference.
            if (_instance == null)
            {
                // FindObjectOfType returns whichever active instance Unity finds first. That is
                // the one that survives Awake.
                _instance = GameObject.FindObjectOfType<scrUNDEAD_CharacteristicsPerStage>();
            }

            return _instance;
        }
    } //public static scrUNDEAD_CharacteristicsPerStage instance

    #endregion
    
    //-------------------------------------------------
    
    [SerializeField]
    private scrStagesWithCharacteristics_001_040 scriptStageCharacteristics_001_040;

    [SerializeField]
    private scrStagesWithCharacteristics_041_080 scriptStageCharacteristics_041_080;

    [SerializeField]
    private scrStagesWithCharacteristics_081_120 scriptStageCharacteristics_081_120;

    [SerializeField]
    private scrStagesWithCharacteristics_121_160 scriptStageCharacteristics_121_160;

    [SerializeField]
    private scrStagesWithCharacteristics_161_200 scriptStageCharacteristics_161_200;

    [SerializeField]
    private scrStagesWithCharacteristics_201_240 scriptStageCharacteristics_201_240;

    [SerializeField]
    private scrStagesWithCharacteristics_241_280 scriptStageCharacteristics_241_280;

    [SerializeField]
    private scrStagesWithCharacteristics_281_300 scriptStageCharacteristics_281_300;
    
    //------------------------------------------------------

    //This is the most important variable, because it is actually used in the game to retrieve all the characteristics of every stage
    private List<class_StageCharacteristics> listOfCharacteristicsPerStage = new List<class_StageCharacteristics>();

    /// <summary>
    /// Returns the field itself, not a copy, so a caller's additions or removals change what every
    /// other reader sees. The list stays empty until Awake has run on the kept instance.
    /// </summary>
    public List<class_StageCharacteristics> Get_ListOfCharacteristicClassesPerStage()
    {
        return listOfCharacteristicsPerStage;
    } //public List<class_StageCharacteristics> Get_ListOfCharacteristicClassesPerStage()


    private void Awake()
    {
        // The '_instance == this' case covers an object the getter already found by its scene
        // search before its own Awake ran. Without it, that object would destroy itself.
        if (_instance == null || _instance == this)
        {
            _instance = this;

            //---------

            ConstructStageCharacteristicList();

            //---------

            DontDestroyOnLoad(gameObject);
        }

        else
        {
            // A copy found later, for example in a scene loaded afterwards, removes its whole
            // GameObject without building a list.
            Destroy(gameObject);
        }
    } //void Awake()


    private void ConstructStageCharacteristicList()
    {
        // Each loop appends one source list after all earlier ones, so an entry's index is its
        // position across the joined sources. For example, if the first source holds 40 entries,
        // the first 041_080 entry lands at index 40. Every serialized source field must be
        // assigned, or Count throws and Awake stops before DontDestroyOnLoad.
        for (int i = 0; i < scriptStageCharacteristics_001_040.Get_ListOfCharacteristicsPerStage_001_040().Count; i++)
        {
            listOfCharacteristicsPerStage.Add( scriptStageCharacteristics_001_040.Get_ListOfCharacteristicsPerStage_001_040()[i] );

            // Unity's Destroy takes effect after the current frame's update, so the source script
            // stays readable for the rest of this loop.
            Destroy(scriptStageCharacteristics_001_040.gameObject);
        }

        for (int i = 0; i < scriptStageCharacteristics_041_080.Get_ListOfCharacteristicsPerStage_041_080().Count; i++)
        {
            listOfCharacteristicsPerStage.Add(scriptStageCharacteristics_041_080.Get_ListOfCharacteristicsPerStage_041_080()[i]);

            Destroy(scriptStageCharacteristics_041_080.gameObject);
        }

        for (int i = 0; i < scriptStageCharacteristics_081_120.Get_ListOfCharacteristicsPerStage_081_120().Count; i++)
        {
            listOfCharacteristicsPerStage.Add(scriptStageCharacteristics_081_120.Get_ListOfCharacteristicsPerStage_081_120()[i]);

            Destroy(scriptStageCharacteristics_081_120.gameObject);
        }

        for (int i = 0; i < scriptStageCharacteristics_121_160.Get_ListOfCharacteristicsPerStage_121_160().Count; i++)
        {
            listOfCharacteristicsPerStage.Add(scriptStageCharacteristics_121_160.Get_ListOfCharacteristicsPerStage_121_160()[i]);

            Destroy(scriptStageCharacteristics_121_160.gameObject);
        }

        for (int i = 0; i < scriptStageCharacteristics_161_200.Get_ListOfCharacteristicsPerStage_161_200().Count; i++)
        {
            listOfCharacteristicsPerStage.Add(scriptStageCharacteristics_161_200.Get_ListOfCharacteristicsPerStage_161_200()[i]);

            Destroy(scriptStageCharacteristics_161_200.gameObject);
        }

        for (int i = 0; i < scriptStageCharacteristics_201_240.Get_ListOfCharacteristicsPerStage_201_240().Count; i++)
        {
            listOfCharacteristicsPerStage.Add(scriptStageCharacteristics_201_240.Get_ListOfCharacteristicsPerStage_201_240()[i]);

            Destroy(scriptStageCharacteristics_201_240.gameObject);
        }

        for (int i = 0; i < scriptStageCharacteristics_241_280.Get_ListOfCharacteristicsPerStage_241_280().Count; i++)
        {
            listOfCharacteristicsPerStage.Add(scriptStageCharacteristics_241_280.Get_ListOfCharacteristicsPerStage_241_280()[i]);

            Destroy(scriptStageCharacteristics_241_280.gameObject);
        }

        for (int i = 0; i < scriptStageCharacteristics_281_300.Get_ListOfCharacteristicsPerStage_281_300().Count; i++)
        {
            listOfCharacteristicsPerStage.Add(scriptStageCharacteristics_281_300.Get_ListOfCharacteristicsPerStage_281_300()[i]);

            Destroy(scriptStageCharacteristics_281_300.gameObject);
        }
    } //void ConstructStageCharacteristicList()
} //public class scrUNDEAD_CharacteristicsPerStage : MonoBehaviour
