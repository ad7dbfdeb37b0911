/*
 * Switches the start scene between a main canvas and six overlay canvases, and keeps a dictionary
 * of flags that records which one is showing. The main view turns off every overlay and turns main
 * input back on. Each overlay method turns off input on the main CanvasGroup, turns on its own
 * canvas, and sets only its own flag to true. The overlay methods never turn off the other
 * overlays, so returning to the menu goes through ActivateMainCanvas_HideAllOtherCanavases.
 * DoAtStartOfScene has to be called by outside code, because no Unity callback here runs it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class scrStartScene_CanvasesManager : MonoBehaviour {

	#region Singleton
	
	/// <summary>
	/// Cached instance; when it is null the getter falls back to a scene search, and nothing here
	/// keeps the object alive across scene loads.
	/// </summary>
	private static scrStartScene_CanvasesManager _instance;
	
	public static scrStartScene_CanvasesManager instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType<scrStartScene_CanvasesManager>();
			}
			return _instance;
		}
		
	}

	#endregion


	#region Serialize Canvasses

	[SerializeField] private GameObject canvasMain_GO;
	[SerializeField] private GameObject canvasCredits_GO;
	[SerializeField] private GameObject canvasRateGame_GO;
	[SerializeField] private GameObject canvasMoreGames_GO;
	[SerializeField] private GameObject canvasBuyGems_GO;
	[SerializeField] private GameObject canvasLoadingChoosingScene_GO;
	[SerializeField] private GameObject canvasTutorial_StartScene_GO;

	/// <summary>
	/// CanvasGroup on the main canvas; switching its interactable and blocksRaycasts flags stops
	/// clicks on the main menu while the menu stays visible behind an overlay.
	/// </summary>
	[SerializeField] private CanvasGroup canvasGroup_CanvasMain;


	/// <summary>
	/// Flags per canvas state. It starts empty, and its keys are first written when an activate
	/// method runs, so reading a key before any activate method has run throws
	/// KeyNotFoundException.
	/// </summary>
	public Dictionary<enumStartSceneCanvasesStatus, bool> dictionaryStartScene_CanvasesStatus = 
		new Dictionary<enumStartSceneCanvasesStatus, bool>();

	#endregion


	// Use this for initialization
	public void DoAtStartOfScene () {

		// Resets the scene to the main canvas; if this call is skipped, the canvases keep whatever
		// active state they were saved with in the scene and the dictionary stays empty.
		ActivateMainCanvas_HideAllOtherCanavases();
	
	}



	#region Canvasses Managements


	// MAIN
	public void ActivateMainCanvas_HideAllOtherCanavases()
	{
		// The main canvas is turned on and made interactive before the overlays are hidden; the
		// dictionary then gets ONLY_MAIN_CANVAS_ACTIVE set to true and the six overlay flags set
		// to false.
		canvasMain_GO.SetActive(true);
		SetMainCanvasInteractivity_On();

		canvasCredits_GO.SetActive(false);
		canvasRateGame_GO.SetActive(false);
		canvasMoreGames_GO.SetActive(false);
		canvasBuyGems_GO.SetActive(false);
		canvasLoadingChoosingScene_GO.SetActive(false);
		canvasTutorial_StartScene_GO.SetActive(false);

		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.ONLY_MAIN_CANVAS_ACTIVE] = true;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.CREDITS_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.RATE_GAME_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.MORE_GAMES_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.BUY_GEMS_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.LOADING_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.TUTORIAL_START_SCENE] = false;
	}

	// CREDITS
	public void Activate_CreditsCanvas()
	{
		// Only input on the main canvas is cut, and the main canvas stays visible under the
		// credits canvas; other overlays are left as they were, while the flags mark credits alone
		// as active.
		SetMainCanvasInteractivity_Off();

		canvasCredits_GO.SetActive(true);

		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.ONLY_MAIN_CANVAS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.CREDITS_CANVAS_IS_ACTIVE] = true;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.RATE_GAME_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.MORE_GAMES_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.BUY_GEMS_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.LOADING_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.TUTORIAL_START_SCENE] = false;
	}

	// RATE GAME
	public void Activate_RateGameCanvas()
	{
		// Same pattern as the credits method: main input off, this canvas on, and only its flag
		// set to true.
		SetMainCanvasInteractivity_Off();

		canvasRateGame_GO.SetActive(true);

		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.ONLY_MAIN_CANVAS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.CREDITS_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.RATE_GAME_CANVAS_IS_ACTIVE] = true;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.MORE_GAMES_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.BUY_GEMS_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.LOADING_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.TUTORIAL_START_SCENE] = false;
	}


	// MORE GAMES
	public void Activate_MoreGamesCanvas()
	{
		// Same pattern again, with only the more-games flag left true.
		SetMainCanvasInteractivity_Off();

		canvasMoreGames_GO.SetActive(true);

		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.ONLY_MAIN_CANVAS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.CREDITS_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.RATE_GAME_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.MORE_GAMES_CANVAS_IS_ACTIVE] = true;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.BUY_GEMS_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.LOADING_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.TUTORIAL_START_SCENE] = false;
	}


	// BUY GEMS
	public void Activate_BuyGemsCanvas()
	{
		// Also called from scrStartScene_GemsGiftManager when the gift button is pressed before
		// the gift is ready.
		SetMainCanvasInteractivity_Off();

		canvasBuyGems_GO.SetActive(true);

		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.ONLY_MAIN_CANVAS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.CREDITS_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.RATE_GAME_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.MORE_GAMES_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.BUY_GEMS_CANVAS_IS_ACTIVE] = true;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.LOADING_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.TUTORIAL_START_SCENE] = false;
	}

	// LOADING
	public void Activate_LoadingCanvas()
	{
		SetMainCanvasInteractivity_Off();

		// Shows the loading canvas over the disabled main menu; nothing here starts a scene load.
		canvasLoadingChoosingScene_GO.SetActive(true);

		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.ONLY_MAIN_CANVAS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.CREDITS_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.RATE_GAME_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.MORE_GAMES_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.BUY_GEMS_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.LOADING_CANVAS_IS_ACTIVE] = true;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.TUTORIAL_START_SCENE] = false;
	}

	// TUTORIAL
	public void Activate_TutorialStartSceneCanvas()
	{
		SetMainCanvasInteractivity_Off();

		// Shows the start-scene tutorial over the main menu, which is visible but does not take
		// input.
		canvasTutorial_StartScene_GO.SetActive(true);

		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.ONLY_MAIN_CANVAS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.CREDITS_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.RATE_GAME_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.MORE_GAMES_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.BUY_GEMS_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.LOADING_CANVAS_IS_ACTIVE] = false;
		dictionaryStartScene_CanvasesStatus[enumStartSceneCanvasesStatus.TUTORIAL_START_SCENE] = true;
	}



	#endregion


	#region Main Canvas Interactivity On / Off

	void SetMainCanvasInteractivity_On()
	{
		canvasGroup_CanvasMain.blocksRaycasts = true;
		canvasGroup_CanvasMain.interactable = true;
	}
	/// <summary>
	/// Both flags are cleared together: with blocksRaycasts false, clicks pass through the main
	/// canvas group, and with interactable false, its selectables are disabled.
	/// </summary>
	void SetMainCanvasInteractivity_Off()
	{
		canvasGroup_CanvasMain.blocksRaycasts = false;
		canvasGroup_CanvasMain.interactable = false;
	}

	#endregion


}
