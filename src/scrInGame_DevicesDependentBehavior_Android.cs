using UnityEngine;


public class scrInGame_DevicesDependentBehavior_Android : MonoBehaviour {


	#if UNITY_ANDROID

	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(scrInGame_CanvasesManager.instance.isOnlyMainCanvasActive)
			{
				scrInGame_CanvasesManager.instance.ActivateInGameOptionsCanvas();
			}
			else if(scrInGame_CanvasesManager.instance.isInGameOptionsCanvasActive)
			{
				scrInGame_CanvasesManager.instance.ActivateMainCanvas_HideAllOtherCanavases();
			}
			else if(scrInGame_CanvasesManager.instance.isSpendGemsCanvasActive)
			{
				scrInGame_CanvasesManager.instance.ActivateMainCanvas_HideAllOtherCanavases();
			}
			else if(scrInGame_CanvasesManager.instance.isBuyGemsCanvasActive)
			{
				scrInGame_CanvasesManager.instance.ActivateMainCanvas_HideAllOtherCanavases();
			}
			else if(scrInGame_CanvasesManager.instance.isRateGameCanvasActive)
			{
				scrInGame_CanvasesManager.instance.ActivateMainCanvas_HideAllOtherCanavases();
			}
            else if(scrInGame_CanvasesManager.instance.isStageCompletedCanvasActive)
			{
				//Do nothing
			}
			else if(scrInGame_CanvasesManager.instance.isLoadingSceneCanvasActive)
			{
				//Do nothing
			}

		}
    
		
	}

	#endif




}
