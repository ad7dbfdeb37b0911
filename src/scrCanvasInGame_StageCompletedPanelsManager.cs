/*
 * Controls the two stage-completed panels and their title. ShowAllStageCompletedPanels activates
 * both panels and then fills the title from the current stage index and type;
 * HideAllStageCompletedPanels only deactivates them and leaves the last title text in place.
 */
using UnityEngine;
using UnityEngine.UI;

public class scrCanvasInGame_StageCompletedPanelsManager : MonoBehaviour
{
    // SINGLETON pattern
    private static scrCanvasInGame_StageCompletedPanelsManager _instance;
    public static scrCanvasInGame_StageCompletedPanelsManager instance
    {
        get
        {
            if(_instance == null)
            {
                _instance = FindObjectOfType<scrCanvasInGame_StageCompletedPanelsManager>();
            }

            return _instance;
        }
    }



    // --------------------
    // - SerializedFields -
    // --------------------
    [SerializeField]
    private GameObject stageCompletedUpperPanel_GO;
    [SerializeField]
    private GameObject stageCompletedLowerPanel_GO;

    [SerializeField]
    private Text stageCompleted_StageTitle_text;






    /// <summary>
    /// Reads the stage index and type from their singletons on each call, so the title reflects the
    /// stage that is current when the panels are shown.
    /// </summary>
    public void SetupStageCompletedPanels()
    {
        int _indexOfCurrentStage = scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage();


        enumTypeOfStage _typeOfCurrentStage = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.typeOfStage;


        SetStageCompletedPanels_Title(_indexOfCurrentStage, _typeOfCurrentStage);
    }


    private void SetStageCompletedPanels_Title(int _indexOfCurrentStage, enumTypeOfStage _typeOfCurrentStage)
    {
        // Same number-and-label format as the in-game title, but with a fixed prefix before the
        // number; any other stage type leaves the text unchanged.
        switch (_typeOfCurrentStage)
        {
            case enumTypeOfStage.RELATIVE:

                stageCompleted_StageTitle_text.text = "ΕΠΙΠΕΔΟ " + _indexOfCurrentStage + " - Σχετικές";
                
                break;

            case enumTypeOfStage.OBSERVE:


                stageCompleted_StageTitle_text.text = "ΕΠΙΠΕΔΟ " + _indexOfCurrentStage + " - Παρατήρηση";

                break;
        }
    }

    public void ShowAllStageCompletedPanels()
    {
        stageCompletedUpperPanel_GO.SetActive(true);
        stageCompletedLowerPanel_GO.SetActive(true);
        

        // Title setup runs right after activation, so showing the panels always refreshes the
        // text.
        SetupStageCompletedPanels();
    }

    public void HideAllStageCompletedPanels()
    {
        stageCompletedUpperPanel_GO.SetActive(false);
        stageCompletedLowerPanel_GO.SetActive(false);
    }
}
