using UnityEngine;

/// <summary>
/// Click handlers for the start-scene main canvas, including debug buttons.
/// </summary>
public class scrCanvas_StartMain_HandleButtonClicks : MonoBehaviour
{
	//-------------------------------------------------------------------------------------------------

	public void DoOnClick_StartButton()
	{
		// Play sound of click of UI button
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();

		// Activate loading canvas
		scrStartScene_CanvasesManager.instance.Activate_LoadingCanvas();

		// Start asynchronous load of scene
		scrUNDEAD_AsynchLoaderManager.instance.AsynchLoadScene ( scrUNDEAD_DeveloperGameSettings.instance.Get_StageChoosingSceneStringName() );
	}

	//-------------------------------------------------------------------------------------------------

	public void DoOnClick_AudioOnOffButton()
	{
		// Check if audio is on or off
		if ( scrPREF_AudioSettings.instance.Get_IsAudioOn() )
			 scrPREF_AudioSettings.instance.SetPREF_IS_AUDIO_ON(false);
		else scrPREF_AudioSettings.instance.SetPREF_IS_AUDIO_ON(true);

		// Play sound of click of UI button
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();
	}

	//-------------------------------------------------------------------------------------------------

	public void DoOnClick_CreditsButton()
	{
		// Play sound of click of UI button
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();

		scrStartScene_CanvasesManager.instance.Activate_CreditsCanvas();
	}

	//-------------------------------------------------------------------------------------------------

	public void DoOnClick_RateGameButton()
	{
		// Play sound of click of UI button
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();

		scrStartScene_CanvasesManager.instance.Activate_RateGameCanvas();
	}

	//-------------------------------------------------------------------------------------------------

	public void DoOnClick_MoreGamesButton()
	{
		// Play sound of click of UI button
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();

		scrStartScene_CanvasesManager.instance.Activate_MoreGamesCanvas();
	}

	//-------------------------------------------------------------------------------------------------
	// เมธอดทำงานตอนผู้ขอรับ Gems Gift

	public void DoOnClick_HumanWantsToCollectGiftGems()
	{
		// Plays no click sound here.
		scrStartScene_GemsGiftManager.instance.HumanPressedGetGemsGiftButton();
	}

	//-------------------------------------------------------------------------------------------------

	public void DoOnClick_QuitButton()
	{
		// Play sound of click of UI button
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();

		// Has no effect when running inside the Unity editor.
		Application.Quit();
	}

	//-------------------------------------------------------------------------------------------------
	// Debug Buttons

	public void DoOnClick_ShowTutorialStartScene ()
	{
		// Play sound of click of UI button
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();

		scrStartScene_CanvasesManager.instance.Activate_TutorialStartSceneCanvas();
	}

	//-------------------------------------------------------------------------------------------------

	public void DoOnClick_DebugButton ()
	{
		scrUNDEAD_SAVED_GlobalAdsManager.instance.ShowStartApp_OfferWall();
	}

	//-------------------------------------------------------------------------------------------------

	public void DoOnClick_ChartboostInterstitial ()
	{
		scrUNDEAD_SAVED_GlobalAdsManager.instance.ShowChartboost_Interstitial();
	}

	//-------------------------------------------------------------------------------------------------
}
