/*
 * Runs the stage-choosing scene's start sequence once: it shows the main canvas with input on,
 * opens the level-choosing panel, then colors the level-group buttons from saved progress.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class scrFLUX_StageChoosing : MonoBehaviour
{


    // Start is called before the first frame update
    void Start()
    {
        
            scrStageChoosingScene_CanvasesManager.instance.DoAtStartOfScene();
            scrCanvasStageChoosing_Main_LevelAndStagePanelManager.instance.SetAsActivePanel_LevelChoosing();
            scrCanvasStageChoosing_Main_LevelButtonsManager.instance.ActivateProperAmmountOfLevelChoosingButtons();
           
    }
}
