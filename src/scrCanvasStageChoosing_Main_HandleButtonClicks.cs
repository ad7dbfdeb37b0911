using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Handles the menu buttons: eight level buttons each open their own stage panel, plus buttons for
/// returning to the start scene and the level list.
/// </summary>
public class scrCanvasStageChoosing_Main_HandleButtonClicks : MonoBehaviour {


	/// <summary>
	/// Opens the stage panel for level 1; no loading canvas is shown.
	/// </summary>
	public void DoOnClick_LevelButton01()
	{
		//Play sound click
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();		
		
		//Activate stage panel of this level
		scrCanvasStageChoosing_Main_LevelAndStagePanelManager.instance.SetAsActivePanel_StageChoosing01();
	}

	
	public void DoOnClick_LevelButton02()
	{
		//Play sound click
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();		
		
		//Activate stage panel of this level
		scrCanvasStageChoosing_Main_LevelAndStagePanelManager.instance.SetAsActivePanel_StageChoosing02();
	}
	
	
	public void DoOnClick_LevelButton03()
	{
		//Play sound click
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();		
		
		//Activate stage panel of this level
		scrCanvasStageChoosing_Main_LevelAndStagePanelManager.instance.SetAsActivePanel_StageChoosing03();
	}
	
	
	public void DoOnClick_LevelButton04()
	{
		//Play sound click
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();		
		
		//Activate stage panel of this level
		scrCanvasStageChoosing_Main_LevelAndStagePanelManager.instance.SetAsActivePanel_StageChoosing04();
	}
	
	
	public void DoOnClick_LevelButton05()
	{
		//Play sound click
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();		
		
		//Activate stage panel of this level
		scrCanvasStageChoosing_Main_LevelAndStagePanelManager.instance.SetAsActivePanel_StageChoosing05();
	}
	
	
	public void DoOnClick_LevelButton06()
	{
		//Play sound click
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();		
		
		//Activate stage panel of this level
		scrCanvasStageChoosing_Main_LevelAndStagePanelManager.instance.SetAsActivePanel_StageChoosing06();
	}
	
	
	public void DoOnClick_LevelButton07()
	{
		//Play sound click
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();		
		
		//Activate stage panel of this level
		scrCanvasStageChoosing_Main_LevelAndStagePanelManager.instance.SetAsActivePanel_StageChoosing07();
	}
	
	
	public void DoOnClick_LevelButton08()
	{
		//Play sound click
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();		
		
		//Activate stage panel of this level
		scrCanvasStageChoosing_Main_LevelAndStagePanelManager.instance.SetAsActivePanel_StageChoosing08();
	}

	
	/// <summary>
	/// Shows the loading canvas first so it covers the menu while the start scene loads in the
	/// background.
	/// </summary>
	public void DoOnClick_BackToStartSCeneButton()
	{
		//Play sound click
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();

		//Activate loading canvas
		scrStageChoosingScene_CanvasesManager.instance.ActivateLoadingCanvas();

		//Load Start scene
		scrUNDEAD_AsynchLoaderManager.instance.AsynchLoadScene(scrUNDEAD_DeveloperGameSettings.instance.Get_StartSceneStringName());



	}


	public void DoOnClick_BackToLevelChoosingPanel()
	{
		//Play sound click
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();
		
		//Activate panel back to level-choosing panel
		scrCanvasStageChoosing_Main_LevelAndStagePanelManager.instance.SetAsActivePanel_LevelChoosing();
	}




}
