using UnityEngine;
using System.Collections;

/// <summary>
/// Runs when every word of the stage is found: saves progress, then plays the stage-completed
/// celebration or loads the game-finished scene.
/// </summary>
public class scrFluxInGame_DoWhenAllStageWordsHaveBeenFound : MonoBehaviour {

	//Singleton methodology
	private static scrFluxInGame_DoWhenAllStageWordsHaveBeenFound _instance;

	public static scrFluxInGame_DoWhenAllStageWordsHaveBeenFound instance {
		get {
			if(_instance ==null)
			{
				
				_instance = GameObject.FindObjectOfType<scrFluxInGame_DoWhenAllStageWordsHaveBeenFound>();
			}
			return _instance;

		}
	}


	public void DoWhenAllStageWordsHaveBeenFound()
	{


		// The save happens before the coroutine starts, so progress is stored even if the scene
		// changes during the delays.
		scrUNDEAD_SAVED_StageProgressionManager.instance.SetSave_AmountOfStagesCompleted(scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.indexOfStage);

		StartCoroutine(corouDoWhenAllStageWordsHaveBeenFound());

	}

	/// <summary>
	/// The last-stage test compares the current stage index with the total stage count, so stage
	/// indices are treated as counting from 1.
	/// </summary>
	IEnumerator corouDoWhenAllStageWordsHaveBeenFound()
	{
		//Express done of stage ONLY IF this is not the last stage of the GAME
		if(scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage() != scrUNDEAD_DeveloperGameSettings.instance.Get_TotalAmmountOfStages())
		{
			//visual expression
			scrInGame_VisualFxManager.instance.PlayVFX_StageCompleted();

			yield return new WaitForSeconds(0.25f);

			//play fanfare
			scrUNDEAD_GlobalAudioManager.instance.PlaySFX_InGameStageCompleted();

			//Display the whole canvas with the fanfare and letting the player know the wait
			scrInGame_CanvasesManager.instance.ActivateStageCompletedCanvas();
		}
		else  //If it is the last stage of the game do it
		{
			// The same 0.25 s delay as the normal path, before the loading canvas appears and the
			// finished scene loads.
			yield return new WaitForSeconds(0.25f);

			scrInGame_CanvasesManager.instance.ActivateLoadingCanvas();

			scrUNDEAD_AsynchLoaderManager.instance.AsynchLoadScene(scrUNDEAD_DeveloperGameSettings.instance.Get_WholeGameFinishedStringName());

		}

	}
	


}
