using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Rate-game canvas shared by the start scene and the in-game scene. Closing or declining picks the
/// main canvas of whichever scene is active.
/// </summary>
public class scrCanvas_RateGame_Manager : MonoBehaviour
{
	//-------------------------------------------------------------------------------------------------

	public void DoOnClick_CloseRateGameCanvas()
	{
		// Play sound of click of UI button
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();

		// A scene matching neither configured name only logs an error and leaves the canvas open.
		if ( SceneManager.GetActiveScene().name.Equals( scrUNDEAD_DeveloperGameSettings.instance.Get_StartSceneStringName() ) )
			scrStartScene_CanvasesManager.instance.ActivateMainCanvas_HideAllOtherCanavases();
		else if ( SceneManager.GetActiveScene().name.Equals( scrUNDEAD_DeveloperGameSettings.instance.Get_InGamesSceneStringName() ) )
			scrInGame_CanvasesManager.instance.ActivateMainCanvas_HideAllOtherCanavases();
		else
			Debug.LogError("Unexpected stage!");
	}

	//-------------------------------------------------------------------------------------------------

	public void DoOnClick_HumanWantsToRate()
	{
		// Play sound of click of UI button
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();

		// Initialize human rated game
		scrUNDEAD_SAVED_UtilityStatistics.instance.SetSave_HasHumanRatedGame(true);

		// Open URL for rating
		Application.OpenURL( scrUNDEAD_DeveloperGameSettings.instance.Get_URLofTreisLekseisInGooglePlayStore() );
	}

	//-------------------------------------------------------------------------------------------------

	public void DoOnClick_HumanDeclinedRating()
	{
		// Play sound of click of UI button
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();

		// Close this canvas and show main canvas of specific stage (either start scene or in-game scene)
		if ( SceneManager.GetActiveScene().name.Equals( scrUNDEAD_DeveloperGameSettings.instance.Get_StartSceneStringName() ) )
				scrStartScene_CanvasesManager.instance.ActivateMainCanvas_HideAllOtherCanavases();
		else if ( SceneManager.GetActiveScene().name.Equals( scrUNDEAD_DeveloperGameSettings.instance.Get_InGamesSceneStringName() ) )
				scrInGame_CanvasesManager.instance.ActivateMainCanvas_HideAllOtherCanavases();
		else 	Debug.LogError("Unexpected stage!");
	}

	//-------------------------------------------------------------------------------------------------
}
