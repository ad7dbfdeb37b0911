using UnityEngine;
using System.Collections;

/// <summary>
/// Runs the stage start sequence: characteristics, tutorial check, words-found count, then UI
/// setup, and either the intro canvas or the completed view.
/// </summary>
public class scrFluxInGame_DoAtStartOfStage : MonoBehaviour {

	//Singleton methodology
	private static scrFluxInGame_DoAtStartOfStage _instance;
	/// <summary>
	/// Seconds the starting-stage canvas stays up before the main canvas is shown again.
	/// </summary>
	public const float durationOfStartingAStageCanvasStayingActive = 2.25f;


	public static scrFluxInGame_DoAtStartOfStage instance {
		get {
			if(_instance ==null)
			{
				
				_instance = GameObject.FindObjectOfType<scrFluxInGame_DoAtStartOfStage>();
			}
			return _instance;
		} 
	}


	/// <summary>
	/// Order matters: the tutorial check and the words-found count both read the characteristics
	/// calculated in the first call.
	/// </summary>
	public void DoAtStartOfStage()
	{



		//Calculate Characteristics for this stage first (entry is important)
		scrCharacteristicsOfCurrentStage.instance.CalculateCharacteristicsOfCurrentStage();

		//set if there is turotial from here (method will only set something if there is any tutorial, and might be several)
		scrInGameHelper_Tutorial_Manager.instance.CheckIfThisStageHasTutorial();


		//set if the stage has been completed
		int ammountOfWordsFoundInCurrentStage = scrInGameHelper_WordsFound_Manager.instance.Set_InitialAmmountOfWordsFoundInCurrentStage(); //Uses characteristics of current stage



		//Depending if stage is unlocked or activated, do proper things
		if(ammountOfWordsFoundInCurrentStage < 3)
		{
			// A stage counts as completed only when at least 3 words have been found; 0, 1 or 2
			// found words take this branch.
			DoAtStartOfStage_WhenStageIsNotCompleted();

		}
		else
		{
			DoAtStartOfStage_WhenStageIsCompleted();

		}






		//ALWAYS do this
		scrCanvasInGame_SetStageTitle.instance.SetStageTitle();
		// These setup calls run for both completed and unfinished stages, after the branch has
		// shown or hidden the completed panels.
		scrCanvasInGame_ThreeWordsKeepCertainNumberOfLetterPanels.instance.KeepCorrectNumberOfLetterPanels_AllWords();
		scrCanvasInGame_ThreeWordsPlaceFoundWordsAndBonusLetters.instance.PlaceRevealedLettersInAllWords();
		scrCanvasInGame_StageImageManager.instance.Initialize(scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.imageForStage);
		scrCanvasInGame_GemsManager.instance.Initialize();
		scrCanvasInGame_RelativeOrObserveManager.instance.Initialize();




		// Same threshold of 3 as above; an unfinished stage gets the timed intro, a completed one
		// goes straight to the main canvas.
		if(ammountOfWordsFoundInCurrentStage < 3)
		{
			//Start coroutine to show panel of stage for x ammount of seconds and then hide it
			StartCoroutine(corouShowStartingStageCanvasAndAfterSomeTimeThenHideIt());
		}
		else
		{
			//Hide the panel
			scrInGame_CanvasesManager.instance.ActivateMainCanvas_HideAllOtherCanavases();

			//Update full AmmountOfStagesCompleted if needed
			if(  scrUNDEAD_SAVED_StageProgressionManager.instance.Get_AmountOfStagesCompleted_FromPLayerPrefs()  <  scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage() )
			{
				// Raises the saved completed-stage count only when it is below the current stage
				// index, so replaying an earlier stage never lowers it.
				scrUNDEAD_SAVED_StageProgressionManager.instance.SetSave_AmountOfStagesCompleted(scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage());
			}

		}


	}


	//Coroutine to show the canvas at the start of hte level



	IEnumerator corouShowStartingStageCanvasAndAfterSomeTimeThenHideIt()
	{

		//Activaste starting stage canvas
		scrInGame_CanvasesManager.instance.ActivateStartingStageCanvas();


		// Initialize runs right after the canvas is activated, then one frame is yielded before
		// the stage-type sound plays.
		scrCanvas_StartingAStage.instance.Initialize();

		yield return null;


		enumTypeOfStage typeOfCurrentStage = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.typeOfStage; 

		// Only RELATIVE and OBSERVE play a sound; any other stage type starts silently.
		switch(typeOfCurrentStage)
		{

		case enumTypeOfStage.RELATIVE:
			scrUNDEAD_GlobalAudioManager.instance.PlaySFX_InGameStartingAStage(true);
			break;

		case enumTypeOfStage.OBSERVE:
			scrUNDEAD_GlobalAudioManager.instance.PlaySFX_InGameStartingAStage(false);
			break;

		}


		// Total intro time is about 2.25 s on screen, then 1.0 s more before the rate-game check.
		yield return new WaitForSeconds(durationOfStartingAStageCanvasStayingActive);


		scrInGame_CanvasesManager.instance.ActivateMainCanvas_HideAllOtherCanavases();

		//Wait for a second
		yield return new WaitForSeconds(1.0f);

		//Check if rate game has to be showed
		ShallActivateRateThisGameCanvas();






	}






	/// <summary>
	/// Unfinished stage: hides the completed panels and selects the first available word as active.
	/// </summary>
	void DoAtStartOfStage_WhenStageIsNotCompleted()
	{
		
		//Make all tiles visible for completed panels
		scrCanvasInGame_StageCompletedPanelsManager.instance.HideAllStageCompletedPanels();

		//Make active the first word available
		scrActiveWordManager.instance.SetAsActiveTheFirstAvailableWord();

	}



	/// <summary>
	/// Shows the rate-game canvas only when the player has not rated yet, the current stage index
	/// is strictly above the configured stage, and a random draw falls below the configured
	/// probability.
	/// </summary>
	void ShallActivateRateThisGameCanvas()
	{
		//Activate panel rate-game if applies
		float randomVar = Random.Range(0.0f, 1.0f);



		// For example, with a probability of 0.3, a draw of 0.25 shows the canvas and 0.31 does
		// not.
		if(scrUNDEAD_SAVED_UtilityStatistics.instance.Get_HasHumanRatedGame() == false && scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage() > scrUNDEAD_DeveloperGameSettings.instance.Get_IndexOfStageAfterWhichRateGameCanvasCouldAppearInGame() && randomVar < scrUNDEAD_DeveloperGameSettings.instance.Get_ProbabilityOfShowingRateGameCanvasAtStartOfInGameStage())
		{
			scrInGame_CanvasesManager.instance.ActivateRateGameCanvas();
		}
	}


	/// <summary>
	/// Completed stage: shows every completed panel so the finished state is visible on entry.
	/// </summary>
	void DoAtStartOfStage_WhenStageIsCompleted()
	{
		scrCanvasInGame_StageCompletedPanelsManager.instance.ShowAllStageCompletedPanels();

	}




}
