/*
 * Switches the in-game screen between the main canvas and seven overlay canvases, keeping one
 * public flag per canvas in step with what is shown. Each overlay method turns its own overlay on
 * and the other six off. The overlay methods leave the main canvas's GameObject active but stop it
 * from taking raycasts. Only ActivateMainCanvas_HideAllOtherCanavases restores that input. Other
 * code can read the flags to learn which screen is up.
 */
using UnityEngine;
using UnityEngine.UI;

public class scrInGame_CanvasesManager : MonoBehaviour
{
    static private scrInGame_CanvasesManager _instance;

    [SerializeField] private GameObject canvasMain_GO;
    /// <summary>
    /// Each flag matches its canvas only as long as canvases are switched through this class's
    /// methods. Activating a GameObject directly elsewhere would leave the flags stale.
    /// </summary>
    [SerializeField] private GameObject canvasStartingStage_GO; public bool isOnlyMainCanvasActive, isStartingStageCanvasActive, isInGameOptionsCanvasActive, isSpendGemsCanvasActive, isBuyGemsCanvasActive, isRateGameCanvasActive, isStageCompletedCanvasActive, isLoadingSceneCanvasActive;
    [SerializeField] private GameObject canvasInGameOptions_GO;
    [SerializeField] private GameObject canvasSpendGems_GO;
    [SerializeField] private GameObject canvasBuyGems_GO;
    [SerializeField] private GameObject canvasRateGame_GO;
    [SerializeField] private GameObject canvasStageCompleted_GO;
    [SerializeField] private GameObject canvasLoadingScene_GO;
    /// <summary>
    /// Blocks and unblocks input on the main canvas without deactivating it, so it stays visible
    /// beneath an overlay.
    /// </summary>
    [SerializeField] private CanvasGroup canvasGroup_CanvasMain;
      



    static public scrInGame_CanvasesManager instance
    {
        get
        {
            if (_instance == null) { _instance = FindObjectOfType<scrInGame_CanvasesManager>(); }
            return _instance;
        }
    }


    /// <summary>
    /// Shows the main canvas alone with input restored. This is the way back from any overlay, and
    /// from an effect sequence that turned main-canvas input off.
    /// </summary>
    public void ActivateMainCanvas_HideAllOtherCanavases() //Called from several other scripts
    {
        canvasMain_GO.SetActive(true);
        // Sets both raycast blocking and interactable, even though the Off method clears only
        // raycast blocking.
        SetMainCanvasInteractivity_On(); 

        canvasStartingStage_GO.SetActive(false);
        canvasInGameOptions_GO.SetActive(false);
        canvasSpendGems_GO.SetActive(false);
        canvasBuyGems_GO.SetActive(false);
        canvasStageCompleted_GO.SetActive(false);
        canvasRateGame_GO.SetActive(false);
        canvasLoadingScene_GO.SetActive(false);

        isOnlyMainCanvasActive = true;

        isStartingStageCanvasActive = false;
        isInGameOptionsCanvasActive = false;
        isSpendGemsCanvasActive = false;
        isBuyGemsCanvasActive = false;
        isStageCompletedCanvasActive = false;
        isRateGameCanvasActive = false;
        isLoadingSceneCanvasActive = false;
    }

    /// <summary>
    /// Unlike the main-canvas method, this does not touch canvasMain_GO's active state. The main
    /// canvas stays as it was, only without input.
    /// </summary>
    public void ActivateStartingStageCanvas()
    {
        SetMainCanvasInteractivity_Off(); 

        canvasStartingStage_GO.SetActive(true);
        canvasInGameOptions_GO.SetActive(false);
        canvasSpendGems_GO.SetActive(false);
        canvasBuyGems_GO.SetActive(false);
        canvasStageCompleted_GO.SetActive(false);
        canvasRateGame_GO.SetActive(false);
        canvasLoadingScene_GO.SetActive(false);

        isOnlyMainCanvasActive = false;

        isStartingStageCanvasActive = true;
        isInGameOptionsCanvasActive = false;
        isSpendGemsCanvasActive = false;
        isBuyGemsCanvasActive = false;
        isStageCompletedCanvasActive = false;
        isRateGameCanvasActive = false;
        isLoadingSceneCanvasActive = false;
    }
    /// <summary>
    /// Same pattern as the other overlays: main-canvas input off, one overlay on, all matching
    /// flags updated.
    /// </summary>
    public void ActivateInGameOptionsCanvas()
    {
        SetMainCanvasInteractivity_Off();

        canvasStartingStage_GO.SetActive(false);
        canvasInGameOptions_GO.SetActive(true);
        canvasSpendGems_GO.SetActive(false);
        canvasBuyGems_GO.SetActive(false);
        canvasStageCompleted_GO.SetActive(false);
        canvasRateGame_GO.SetActive(false);
        canvasLoadingScene_GO.SetActive(false);


        isOnlyMainCanvasActive = false;

        isStartingStageCanvasActive = false;
        isInGameOptionsCanvasActive = true;
        isSpendGemsCanvasActive = false;
        isBuyGemsCanvasActive = false;
        isStageCompletedCanvasActive = false;
        isRateGameCanvasActive = false;
        isLoadingSceneCanvasActive = false;
    }
    public void ActivateSpendGemsCanvas()
    {
        SetMainCanvasInteractivity_Off();

        canvasStartingStage_GO.SetActive(false);
        canvasInGameOptions_GO.SetActive(false);
        canvasSpendGems_GO.SetActive(true);
        canvasBuyGems_GO.SetActive(false);
        canvasStageCompleted_GO.SetActive(false);
        canvasRateGame_GO.SetActive(false);
        canvasLoadingScene_GO.SetActive(false);


        isOnlyMainCanvasActive = false;

        isStartingStageCanvasActive = false;
        isInGameOptionsCanvasActive = false;
        isSpendGemsCanvasActive = true;
        isBuyGemsCanvasActive = false;
        isStageCompletedCanvasActive = false;
        isRateGameCanvasActive = false;
        isLoadingSceneCanvasActive = false;
    }
    public void ActivateBuyGemsCanvas()
    {
        SetMainCanvasInteractivity_Off();

        canvasStartingStage_GO.SetActive(false);
        canvasInGameOptions_GO.SetActive(false);
        canvasSpendGems_GO.SetActive(false);
        canvasBuyGems_GO.SetActive(true);
        canvasStageCompleted_GO.SetActive(false);
        canvasRateGame_GO.SetActive(false);
        canvasLoadingScene_GO.SetActive(false);


        isOnlyMainCanvasActive = false;

        isStartingStageCanvasActive = false;
        isInGameOptionsCanvasActive = false;
        isSpendGemsCanvasActive = false;
        isBuyGemsCanvasActive = true;
        isStageCompletedCanvasActive = false;
        isRateGameCanvasActive = false;
        isLoadingSceneCanvasActive = false;
    }
    public void ActivateRateGameCanvas()
    {
        SetMainCanvasInteractivity_Off();

        canvasStartingStage_GO.SetActive(false);
        canvasInGameOptions_GO.SetActive(false);
        canvasSpendGems_GO.SetActive(false);
        canvasBuyGems_GO.SetActive(false);
        canvasStageCompleted_GO.SetActive(false);
        canvasRateGame_GO.SetActive(true);
        canvasLoadingScene_GO.SetActive(false);

        isOnlyMainCanvasActive = false;

        isStartingStageCanvasActive = false;
        isInGameOptionsCanvasActive = false;
        isSpendGemsCanvasActive = false;
        isBuyGemsCanvasActive = false;
        isStageCompletedCanvasActive = false;
        isRateGameCanvasActive = true;
        isLoadingSceneCanvasActive = false;
    }

    /// <summary>
    /// After this call, isOnlyMainCanvasActive is false and isLoadingSceneCanvasActive is true,
    /// which marks the loading state for code that reads the flags.
    /// </summary>
    public void ActivateLoadingCanvas() //loading _indexOfStage or loading new menu scene
    {
        SetMainCanvasInteractivity_Off();

        canvasStartingStage_GO.SetActive(false);
        canvasInGameOptions_GO.SetActive(false);
        canvasSpendGems_GO.SetActive(false);
        canvasBuyGems_GO.SetActive(false);
        canvasStageCompleted_GO.SetActive(false);
        canvasRateGame_GO.SetActive(false);
        canvasLoadingScene_GO.SetActive(true);

        isOnlyMainCanvasActive = false;

        isStartingStageCanvasActive = false;
        isInGameOptionsCanvasActive = false;
        isSpendGemsCanvasActive = false;
        isBuyGemsCanvasActive = false;
        isStageCompletedCanvasActive = false;
        isRateGameCanvasActive = false;
        isLoadingSceneCanvasActive = true;
    }
    public void ActivateStageCompletedCanvas()
    {
        SetMainCanvasInteractivity_Off();

        canvasStartingStage_GO.SetActive(false);
        canvasInGameOptions_GO.SetActive(false);
        canvasSpendGems_GO.SetActive(false);
        canvasBuyGems_GO.SetActive(false);
        canvasStageCompleted_GO.SetActive(true);
        canvasRateGame_GO.SetActive(false);
        canvasLoadingScene_GO.SetActive(false);

        isOnlyMainCanvasActive = false;

        isStartingStageCanvasActive = false;
        isInGameOptionsCanvasActive = false;
        isSpendGemsCanvasActive = false;
        isBuyGemsCanvasActive = false;
        isStageCompletedCanvasActive = true;
        isRateGameCanvasActive = false;
        isLoadingSceneCanvasActive = false;
    }


    /// <summary>
    /// Private, so callers can only restore main-canvas input through
    /// ActivateMainCanvas_HideAllOtherCanavases, which also hides every overlay.
    /// </summary>
    private void SetMainCanvasInteractivity_On()
    {
        canvasGroup_CanvasMain.blocksRaycasts = true;
        canvasGroup_CanvasMain.interactable = true;
    }
    /// <summary>
    /// Clears only blocksRaycasts and leaves interactable unchanged. Taps cannot reach the main
    /// canvas's controls, but the controls keep their normal look.
    /// </summary>
    public void SetMainCanvasInteractivity_Off()
    {
        canvasGroup_CanvasMain.blocksRaycasts = false;
    }
}
