/*
 * Keeps a list, filled in the inspector, that pairs stage indices with tutorial canvases. It shows
 * only the canvases whose index matches the current stage read from scrPREF_CurrentStage, hides
 * all of them on close, and reports which indices have tutorials.
 */
using UnityEngine;
using System.Collections.Generic;

public class scrInGameHelper_Tutorial_Manager : MonoBehaviour {

	#region Singleton
	
	private static scrInGameHelper_Tutorial_Manager _instance;
	
	public static scrInGameHelper_Tutorial_Manager instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType<scrInGameHelper_Tutorial_Manager>();
			}
			return _instance;
		}
		
	}
	
	#endregion


	[System.Serializable]
	public class class_TutorialsPerStage
	{
		public string Description;
		public int indexOfStage;
		public GameObject tutorialCanvas_GO;
	}


	[SerializeField] List<class_TutorialsPerStage> list_TutorialsPerStage;



	#region Manage the canvasses
	
	
	public void CheckIfThisStageHasTutorial()
	{
		int index_CurrentStage = scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage();

		for(int i=0; i<list_TutorialsPerStage.Count; i++)
		{
			// Every entry that matches the current stage is turned on and every other entry is
			// turned off, so duplicate indices show several canvases; with stage 3 current, an
			// entry for stage 3 is shown and an entry for stage 5 is hidden.
			if(list_TutorialsPerStage[i].indexOfStage == index_CurrentStage)
			{
				list_TutorialsPerStage[i].tutorialCanvas_GO.SetActive(true);
			}
			else
			{
				list_TutorialsPerStage[i].tutorialCanvas_GO.SetActive(false);
			}
		}


	}

	
	public void CloseTutorialCanvas()
	{
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();

		for(int i=0; i<list_TutorialsPerStage.Count; i++)
		{
			list_TutorialsPerStage[i].tutorialCanvas_GO.SetActive(false);
		}


	}
	
	#endregion


	public int[] Get_IndicesOfStagesWithTutorials()
	{
		List<int> list_WithStagesThatHaveTutorials = new List<int>();

		for(int i=0; i<list_TutorialsPerStage.Count; i++)
		{
			list_WithStagesThatHaveTutorials.Add(list_TutorialsPerStage[i].indexOfStage);
		}

		return list_WithStagesThatHaveTutorials.ToArray();
	}
}
