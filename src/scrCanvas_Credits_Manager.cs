/*
 * Handles the credits canvas close button: it plays the click sound, then asks the start scene's
 * canvases manager to show the main canvas and hide the others.
 */
using UnityEngine;

public class scrCanvas_Credits_Manager : MonoBehaviour
{
	//-------------------------------------------------------------------------------------------------

	public void DoOnClick_CloseCreditsCanvasButton()
	{
		// Play sound of click of UI button
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();

		scrStartScene_CanvasesManager.instance.ActivateMainCanvas_HideAllOtherCanavases();
	}

	//-------------------------------------------------------------------------------------------------
}
