using UnityEngine;

public class scrCanvasInGame_HandleButtonClicks : MonoBehaviour
{
    /// <summary>
    /// Opens the spend-gems canvas where hints are bought.
    /// </summary>
    public void DoOnClick_HelpButton()
    {
        // play sfx, from global audiomanager
        scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();


        // activate SPEND GEMS canvas
        scrInGame_CanvasesManager.instance.ActivateSpendGemsCanvas();
    }


    public void DoOnClick_EraserButton()
    {
        scrInGameHelper_EraserManager.instance.HumanUsedEraser();
    }


    /// <summary>
    /// The loading canvas is shown before the asynchronous load starts so it covers the scene
    /// change; the scene name must match a scene in the build.
    /// </summary>
    public void DoOnClick_GoToStageChoosingSceneButton()
    {
        // play sfx, from global audiomanager
        scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();

        // activate loading canvas
        scrInGame_CanvasesManager.instance.ActivateLoadingCanvas();


        // -> process asynch scene loading
        scrUNDEAD_AsynchLoaderManager.instance.AsynchLoadScene(scrUNDEAD_DeveloperGameSettings.instance.Get_StageChoosingSceneStringName());
    }




    public void DoOnClick_OpenInGameOptionsButton()
    {
        // play sfx, from global audiomanager
        scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();


        // activate ingame-options-canvas
        scrInGame_CanvasesManager.instance.ActivateInGameOptionsCanvas();
    }
}
