/*
 * Switches the stage-choosing scene between its main canvas and its loading canvas.
 * DoAtStartOfScene shows the main canvas with input enabled and hides the loading canvas.
 * ActivateLoadingCanvas turns off the main canvas's input through its CanvasGroup and shows the
 * loading canvas.
 */
using UnityEngine;

public class scrStageChoosingScene_CanvasesManager : MonoBehaviour
{
    #region Singleton
    private static scrStageChoosingScene_CanvasesManager _instance;
    public static scrStageChoosingScene_CanvasesManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType<scrStageChoosingScene_CanvasesManager>();
            }

            return _instance;
        }
    }
    #endregion

    #region Var_CanvasesGameObjects
    [SerializeField]
    GameObject canvasMain_GO;
    [SerializeField]
    GameObject canvasLoadingScene_GO;
    [SerializeField]
    CanvasGroup canvasGroup_CanvasMain;
    #endregion






    public void DoAtStartOfScene()
    {
        ActivateMainCanvas_HideAllOtherCanavases();

    }


    private void ActivateMainCanvas_HideAllOtherCanavases()
    {
        canvasMain_GO.SetActive(true);
        SetMainCanvasInteractivity_On();


        canvasLoadingScene_GO.SetActive(false);
    }


    /// <summary>
    /// The main canvas stays active. With blocksRaycasts and interactable off, it no longer takes
    /// clicks, so nothing on it can be pressed while loading.
    /// </summary>
    public void ActivateLoadingCanvas()
    {
        SetMainCanvasInteractivity_Off();
        canvasLoadingScene_GO.SetActive(true);
    }

    private void SetMainCanvasInteractivity_On()
    {
        canvasGroup_CanvasMain.blocksRaycasts = true;
        canvasGroup_CanvasMain.interactable = true;
    }
    private void SetMainCanvasInteractivity_Off()
    {
        canvasGroup_CanvasMain.blocksRaycasts = false;
        canvasGroup_CanvasMain.interactable = false;
    }
}
