/*
 * Maps the Escape key, which is Android's back button, to canvas navigation each frame. From the
 * main canvas alone it opens in-game options. It is ignored while the starting-stage,
 * stage-completed or loading canvas is shown. From buy-gems it returns to spend-gems or to main,
 * depending on that canvas's flag. From any other canvas it goes back to main.
 */
using UnityEngine;

public class scrInGameHelper_AndroidBackButtonManager : MonoBehaviour {

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (scrInGame_CanvasesManager.instance.isOnlyMainCanvasActive) 
            {
                scrInGame_CanvasesManager.instance.ActivateInGameOptionsCanvas();
            }
            else if (scrInGame_CanvasesManager.instance.isStartingStageCanvasActive || scrInGame_CanvasesManager.instance.isStageCompletedCanvasActive || scrInGame_CanvasesManager.instance.isLoadingSceneCanvasActive)
            {
                //Do NOTHING
            }
            else if (scrInGame_CanvasesManager.instance.isBuyGemsCanvasActive)
            {
                // Buy-gems can be opened from spend-gems, and this flag decides whether back
                // returns there instead of to main.
                if (scrCanvas_BuyGems_Manager.instance.Get_ShowSpendGemsCanvasAfterClosingBuyGemsCanvas())
                    scrInGame_CanvasesManager.instance.ActivateSpendGemsCanvas();
                else
                    scrInGame_CanvasesManager.instance.ActivateMainCanvas_HideAllOtherCanavases();
            }
            else
            {
                scrInGame_CanvasesManager.instance.ActivateMainCanvas_HideAllOtherCanavases();
            }
        }
    }
}
