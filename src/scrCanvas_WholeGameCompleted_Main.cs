/*
 * Hides the return button and the loading canvas when the scene starts, shows the button three
 * seconds later, and on click shows the loading canvas while the start scene loads asynchronously.
 */
using UnityEngine;

public class scrCanvas_WholeGameCompleted_Main : MonoBehaviour {

	public GameObject goToStartSceneButton_GO;
	public GameObject canvasLoadingScene_GO;

	// Use this for initialization
	void Start () {
	
		goToStartSceneButton_GO.SetActive(false);
		canvasLoadingScene_GO.SetActive(false);
		Invoke("ShowGoToStartSceneButton", 3.0f);
	}

	void ShowGoToStartSceneButton()
	{
		goToStartSceneButton_GO.SetActive(true);
	}

	public void DoOnClick_BackToStartSceneButton()
	{
		canvasLoadingScene_GO.SetActive(true);

		scrUNDEAD_AsynchLoaderManager.instance.AsynchLoadScene(scrUNDEAD_DeveloperGameSettings.instance.Get_StartSceneStringName());

	}
}
