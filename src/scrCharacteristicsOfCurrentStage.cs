/*
 * Finds and holds the characteristics entry for the saved current stage, so other scripts can read
 * its words, letters and type through characteristicsForCurrentStage.
 * CalculateCharacteristicsOfCurrentStage must run before those reads.
 */
using UnityEngine;
using System.Collections.Generic;

public class scrCharacteristicsOfCurrentStage : MonoBehaviour {

    private static scrCharacteristicsOfCurrentStage _instance;
    public class_StageCharacteristics characteristicsForCurrentStage;
    List<class_StageCharacteristics> listOfCharacteristicsPerStage;
    private int indexOfCurrentStage;

    /// <summary>
    /// Global singleton gia thn periptwsh pou xreiastei 
    /// </summary>
    public static scrCharacteristicsOfCurrentStage instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<scrCharacteristicsOfCurrentStage>();
            }
            return _instance;
        }
    }

    public void CalculateCharacteristicsOfCurrentStage()
    {
        indexOfCurrentStage = scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage();
        listOfCharacteristicsPerStage = scrUNDEAD_CharacteristicsPerStage.instance.Get_ListOfCharacteristicClassesPerStage();
        // A linear search takes the first entry whose indexOfStage matches. If no entry matches,
        // characteristicsForCurrentStage keeps its previous value, which is null if nothing was
        // ever found.
        for (int i = 0; i < listOfCharacteristicsPerStage.Count; i++)
        {
            if (listOfCharacteristicsPerStage[i].indexOfStage == indexOfCurrentStage)
            {
                characteristicsForCurrentStage = listOfCharacteristicsPerStage[i];
                break;
            }
        }
    }
}
