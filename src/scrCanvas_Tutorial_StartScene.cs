/*
 * Closes the start-scene tutorial with a click sound and returns to the main canvas.
 */
using UnityEngine;

public class scrCanvas_Tutorial_StartScene : MonoBehaviour {

    public void DoOnClick_CloseTutorialStartSceneCanvas()
    {
        scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();
        scrStartScene_CanvasesManager.instance.ActivateMainCanvas_HideAllOtherCanavases();
    }
}
