/*
 * Maps the Escape key, which Unity raises for the Android back button, to start-scene navigation.
 * With only the main canvas showing, it quits the app. From the credits, rate, buy-gems,
 * more-games or tutorial canvases, it returns to the main canvas.
 */
using UnityEngine;

public class scrStartScene_AndroidBackButtonManager : MonoBehaviour
{
	//-------------------------------------------------------------------------------------------------
	// Update

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// The status flags are tested in this order and only the first true one acts, so if
			// several were set, the main-canvas quit would win.
			if ( scrStartScene_CanvasesManager.instance.dictionaryStartScene_CanvasesStatus[ enumStartSceneCanvasesStatus.ONLY_MAIN_CANVAS_ACTIVE ] )
			{
				Application.Quit ();
			}
			else if ( scrStartScene_CanvasesManager.instance.dictionaryStartScene_CanvasesStatus[ enumStartSceneCanvasesStatus.CREDITS_CANVAS_IS_ACTIVE ] )
			{
				scrStartScene_CanvasesManager.instance.ActivateMainCanvas_HideAllOtherCanavases();
			}
			else if ( scrStartScene_CanvasesManager.instance.dictionaryStartScene_CanvasesStatus[ enumStartSceneCanvasesStatus.RATE_GAME_CANVAS_IS_ACTIVE ] )
			{
				scrStartScene_CanvasesManager.instance.ActivateMainCanvas_HideAllOtherCanavases();
			}
			else if ( scrStartScene_CanvasesManager.instance.dictionaryStartScene_CanvasesStatus[ enumStartSceneCanvasesStatus.BUY_GEMS_CANVAS_IS_ACTIVE ] )
			{
				scrStartScene_CanvasesManager.instance.ActivateMainCanvas_HideAllOtherCanavases();
			}
			else if ( scrStartScene_CanvasesManager.instance.dictionaryStartScene_CanvasesStatus[ enumStartSceneCanvasesStatus.MORE_GAMES_CANVAS_IS_ACTIVE ] || scrStartScene_CanvasesManager.instance.dictionaryStartScene_CanvasesStatus[ enumStartSceneCanvasesStatus.TUTORIAL_START_SCENE ] )
			{
				scrStartScene_CanvasesManager.instance.ActivateMainCanvas_HideAllOtherCanavases();
			}
			else if ( scrStartScene_CanvasesManager.instance.dictionaryStartScene_CanvasesStatus[ enumStartSceneCanvasesStatus.LOADING_CANVAS_IS_ACTIVE ] )
			{
			}
		}
	}
}
