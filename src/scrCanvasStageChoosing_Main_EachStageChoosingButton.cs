/*
 * Starts a stage from the stage-choosing screen: a click on an interactable button plays the click
 * sound, shows the loading canvas, stores this button's inspector-set stage index as the current
 * stage and then loads the in-game scene asynchronously.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class scrCanvasStageChoosing_Main_EachStageChoosingButton : MonoBehaviour, IEventSystemHandler, IPointerClickHandler {

	[SerializeField] int indexOfStageAssociatedWithButton;
	Button stageChoosingButton;

	void Awake()
	{
		stageChoosingButton = GetComponent<Button>();
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		
		// Pointer clicks still reach this handler when the Button is non-interactable, so this
		// check makes a disabled button do nothing.
		if(stageChoosingButton.IsInteractable())
		{
			//Play sound click
			scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();
			
			//Activate loading canvas
			scrStageChoosingScene_CanvasesManager.instance.ActivateLoadingCanvas();
			
			//Do effort to load level: set level prefs
			scrPREF_CurrentStage.instance.SetPREF_INDEX_CURRENT_STAGE(indexOfStageAssociatedWithButton);
			
			//Load level
			scrUNDEAD_AsynchLoaderManager.instance.AsynchLoadScene(scrUNDEAD_DeveloperGameSettings.instance.Get_InGamesSceneStringName());
		}
		
	}


}
