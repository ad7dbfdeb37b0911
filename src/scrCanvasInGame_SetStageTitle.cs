/*
 * Writes the in-game title as the current stage number, a spaced dash and a fixed label chosen by
 * stage type; for example stage 7 of type RELATIVE gives the number 7 followed by the RELATIVE
 * label.
 */
using UnityEngine;
using UnityEngine.UI;

public class scrCanvasInGame_SetStageTitle : MonoBehaviour
{
    // SINGLETON pattern
    private static scrCanvasInGame_SetStageTitle _instance;
    public static scrCanvasInGame_SetStageTitle instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<scrCanvasInGame_SetStageTitle>();
            }

            return _instance;
        }
    }



    // -----------------
    // - Serialized Vars
    // -----------------
    [SerializeField]
    private Text stageTitle_text;




    public void SetStageTitle()
    {
        int _indexOfCurrentStage = scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage();


        enumTypeOfStage _typeOfCurrentStage = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.typeOfStage;


        // A stage type other than RELATIVE or OBSERVE leaves the previous title text unchanged.
        switch (_typeOfCurrentStage)
        {
            case enumTypeOfStage.RELATIVE:

                stageTitle_text.text = _indexOfCurrentStage + " - Σχετικές";

                break;

            case enumTypeOfStage.OBSERVE:


                stageTitle_text.text = _indexOfCurrentStage + " - Παρατήρηση";

                break;
        }
    }
}
