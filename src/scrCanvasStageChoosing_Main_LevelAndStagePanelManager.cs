/*
 * Switches between a level-choosing container and eight stage-choosing containers by toggling
 * their GameObjects, reached through a lazily found static instance. The level method shows the
 * level container and hides all stage containers. Each stage method turns its own container on and
 * hides the level container and the other stage containers it lists. It then asks the stage
 * buttons manager to adjust its buttons. Every panel reference must be assigned in the inspector,
 * or the first SetActive on it throws.
 */
using UnityEngine;

public class scrCanvasStageChoosing_Main_LevelAndStagePanelManager : MonoBehaviour {
	

	//Singleton methodology
	private static scrCanvasStageChoosing_Main_LevelAndStagePanelManager _instance;
	
	/// <summary>
	/// Searches the scene with FindObjectOfType only while the cache is empty, so the search
	/// normally runs once; with no such component in the scene it returns null and callers throw.
	/// </summary>
	public static scrCanvasStageChoosing_Main_LevelAndStagePanelManager instance {
		get
		{
			
			// Unity's overloaded equality makes a destroyed component compare equal to null, so
			// after destruction the next access searches again.
			if(_instance ==null)
			{
				
				_instance = FindObjectOfType<scrCanvasStageChoosing_Main_LevelAndStagePanelManager>();
			}
			return _instance; 
			
		}   
		
	}
	
	

	/// <summary>
	/// Turned on only by SetAsActivePanel_LevelChoosing and turned off by each stage method.
	/// </summary>
	[SerializeField] GameObject levelChoosingContainerPanel_GO;
	/// <summary>
	/// The stage containers 01 to 08 pair by number with SetAsActivePanel_StageChoosing01 to 08.
	/// </summary>
	[SerializeField] GameObject stageChoosing01ContainerPanel_GO; 
	[SerializeField] GameObject stageChoosing02ContainerPanel_GO;
	[SerializeField] GameObject stageChoosing03ContainerPanel_GO;
	[SerializeField] GameObject stageChoosing04ContainerPanel_GO;
	[SerializeField] GameObject stageChoosing05ContainerPanel_GO;
	[SerializeField] GameObject stageChoosing06ContainerPanel_GO;
	[SerializeField] GameObject stageChoosing07ContainerPanel_GO;
	[SerializeField] GameObject stageChoosing08ContainerPanel_GO;






	/// <summary>
	/// Returns to the level list by setting all nine containers explicitly; unlike the stage
	/// methods, it does not call the stage buttons manager.
	/// </summary>
	public void SetAsActivePanel_LevelChoosing()
	{
			levelChoosingContainerPanel_GO.SetActive(true);
			stageChoosing01ContainerPanel_GO.SetActive(false);
			stageChoosing02ContainerPanel_GO.SetActive(false);
			stageChoosing03ContainerPanel_GO.SetActive(false);
			stageChoosing04ContainerPanel_GO.SetActive(false);
			stageChoosing05ContainerPanel_GO.SetActive(false);
			stageChoosing06ContainerPanel_GO.SetActive(false);
			stageChoosing07ContainerPanel_GO.SetActive(false);
			stageChoosing08ContainerPanel_GO.SetActive(false);
	}

	public void SetAsActivePanel_StageChoosing01()
	{
			levelChoosingContainerPanel_GO.SetActive(false);
			stageChoosing01ContainerPanel_GO.SetActive(true);
			stageChoosing02ContainerPanel_GO.SetActive(false);
			stageChoosing03ContainerPanel_GO.SetActive(false);
			stageChoosing04ContainerPanel_GO.SetActive(false);
			stageChoosing05ContainerPanel_GO.SetActive(false);
			stageChoosing06ContainerPanel_GO.SetActive(false);
			stageChoosing07ContainerPanel_GO.SetActive(false);
			stageChoosing08ContainerPanel_GO.SetActive(false);

			// Runs after the SetActive calls, so the stage buttons manager acts while this stage
			// container is already active and the others are off.
			scrCanvasStageChoosing_Main_StageButtonsManager.instance.ActivateProperAmmountOfStageChoosingButtons();


	}

	public void SetAsActivePanel_StageChoosing02()
	{
			levelChoosingContainerPanel_GO.SetActive(false);
			stageChoosing01ContainerPanel_GO.SetActive(false);
			stageChoosing02ContainerPanel_GO.SetActive(true);
			stageChoosing03ContainerPanel_GO.SetActive(false);
			stageChoosing04ContainerPanel_GO.SetActive(false);
			stageChoosing05ContainerPanel_GO.SetActive(false);
			stageChoosing06ContainerPanel_GO.SetActive(false);
			scrCanvasStageChoosing_Main_StageButtonsManager.instance.ActivateProperAmmountOfStageChoosingButtons();

	}

	/// <summary>
	/// Sets all nine containers, leaving stage container 03 as the only one on, then refreshes the
	/// stage buttons.
	/// </summary>
	public void SetAsActivePanel_StageChoosing03()
	{
			levelChoosingContainerPanel_GO.SetActive(false);
			stageChoosing01ContainerPanel_GO.SetActive(false);
			stageChoosing02ContainerPanel_GO.SetActive(false);
			stageChoosing03ContainerPanel_GO.SetActive(true);
			stageChoosing04ContainerPanel_GO.SetActive(false);
			stageChoosing05ContainerPanel_GO.SetActive(false);
			stageChoosing06ContainerPanel_GO.SetActive(false);
			stageChoosing07ContainerPanel_GO.SetActive(false);
			stageChoosing08ContainerPanel_GO.SetActive(false);
			scrCanvasStageChoosing_Main_StageButtonsManager.instance.ActivateProperAmmountOfStageChoosingButtons();

	}
	
	/// <summary>
	/// Same pattern as the stage 03 method, with container 04 left active.
	/// </summary>
	public void SetAsActivePanel_StageChoosing04()
	{
			levelChoosingContainerPanel_GO.SetActive(false);
			stageChoosing01ContainerPanel_GO.SetActive(false);
			stageChoosing02ContainerPanel_GO.SetActive(false);
			stageChoosing03ContainerPanel_GO.SetActive(false);
			stageChoosing04ContainerPanel_GO.SetActive(true);
			stageChoosing05ContainerPanel_GO.SetActive(false);
			stageChoosing06ContainerPanel_GO.SetActive(false);
			stageChoosing07ContainerPanel_GO.SetActive(false);
			stageChoosing08ContainerPanel_GO.SetActive(false);
			scrCanvasStageChoosing_Main_StageButtonsManager.instance.ActivateProperAmmountOfStageChoosingButtons();
	}
	
	/// <summary>
	/// Same pattern again, with container 05 on and the level list and other stages off.
	/// </summary>
	public void SetAsActivePanel_StageChoosing05()
	{
			levelChoosingContainerPanel_GO.SetActive(false);
			stageChoosing01ContainerPanel_GO.SetActive(false);
			stageChoosing02ContainerPanel_GO.SetActive(false);
			stageChoosing03ContainerPanel_GO.SetActive(false);
			stageChoosing04ContainerPanel_GO.SetActive(false);
			stageChoosing05ContainerPanel_GO.SetActive(true);
			stageChoosing06ContainerPanel_GO.SetActive(false);
			stageChoosing07ContainerPanel_GO.SetActive(false);
			stageChoosing08ContainerPanel_GO.SetActive(false);
			scrCanvasStageChoosing_Main_StageButtonsManager.instance.ActivateProperAmmountOfStageChoosingButtons();
	}
	
	/// <summary>
	/// Container 06 becomes the visible stage panel before the button refresh.
	/// </summary>
	public void SetAsActivePanel_StageChoosing06()
	{
			levelChoosingContainerPanel_GO.SetActive(false);
			stageChoosing01ContainerPanel_GO.SetActive(false);
			stageChoosing02ContainerPanel_GO.SetActive(false);
			stageChoosing03ContainerPanel_GO.SetActive(false);
			stageChoosing04ContainerPanel_GO.SetActive(false);
			stageChoosing05ContainerPanel_GO.SetActive(false);
			stageChoosing06ContainerPanel_GO.SetActive(true);
			stageChoosing07ContainerPanel_GO.SetActive(false);
			stageChoosing08ContainerPanel_GO.SetActive(false);
			scrCanvasStageChoosing_Main_StageButtonsManager.instance.ActivateProperAmmountOfStageChoosingButtons();

	}
	
	/// <summary>
	/// Container 07 is turned on and all other containers are turned off explicitly.
	/// </summary>
	public void SetAsActivePanel_StageChoosing07()
	{
			levelChoosingContainerPanel_GO.SetActive(false);
			stageChoosing01ContainerPanel_GO.SetActive(false);
			stageChoosing02ContainerPanel_GO.SetActive(false);
			stageChoosing03ContainerPanel_GO.SetActive(false);
			stageChoosing04ContainerPanel_GO.SetActive(false);
			stageChoosing05ContainerPanel_GO.SetActive(false);
			stageChoosing06ContainerPanel_GO.SetActive(false);
			stageChoosing07ContainerPanel_GO.SetActive(true);
			stageChoosing08ContainerPanel_GO.SetActive(false);
			scrCanvasStageChoosing_Main_StageButtonsManager.instance.ActivateProperAmmountOfStageChoosingButtons();
	}
	
	/// <summary>
	/// Last stage container; it follows the same full toggle and then refreshes the stage buttons.
	/// </summary>
	public void SetAsActivePanel_StageChoosing08()
	{
			levelChoosingContainerPanel_GO.SetActive(false);
			stageChoosing01ContainerPanel_GO.SetActive(false);
			stageChoosing02ContainerPanel_GO.SetActive(false);
			stageChoosing03ContainerPanel_GO.SetActive(false);
			stageChoosing04ContainerPanel_GO.SetActive(false);
			stageChoosing05ContainerPanel_GO.SetActive(false);
			stageChoosing06ContainerPanel_GO.SetActive(false);
			stageChoosing07ContainerPanel_GO.SetActive(false);
			stageChoosing08ContainerPanel_GO.SetActive(true);
			scrCanvasStageChoosing_Main_StageButtonsManager.instance.ActivateProperAmmountOfStageChoosingButtons();
	}




}
