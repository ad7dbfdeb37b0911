/*
 * Runs the stage-completed screen each time its canvas is enabled. It writes the stage number, the
 * three words and the current gem total, then flies a "+N" earned-gems panel, credits the gems
 * partway through the flight, and reveals the lower button panel once the flight ends. The gem
 * text follows the gem manager's change event, which is subscribed in OnEnable and removed in
 * OnDisable. When the move tween completes, a second coroutine may show an ad, depending on the
 * stage index and ad settings, before resetting the panel. The two buttons load either the start
 * scene or, after advancing the saved stage index, the in-game scene again.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Shows the completed stage, the three words of the stage and the gems earned.
/// </summary>
public class scrCanvas_StageCompleted : MonoBehaviour {

    private static scrCanvas_StageCompleted _instance;

    [Header("UIElementsThatNeedToBeAltered")]
    [SerializeField]
    private Text stageHasBeenCompleted_text;
    [SerializeField]
    private Text threeWordsFound_text;
    [SerializeField]
    private Text ammountOfGemsInBank_text;
    [SerializeField]
    private CanvasGroup canvasGroup_lowerPanel;
    [SerializeField]
    private GameObject ammountOfEarnedGemsVFXPanel_GO;
    /// <summary>
    /// Captured on every enable before the panel moves, so both the completion coroutine and
    /// OnDisable can put the panel back where it started.
    /// </summary>
    private Vector3 initialPositionOf_AmmountOfEarnedGemsVFXPanelGO;
    [SerializeField]
    private Text ammountOfEarnedGemsVFXPanel_text;

    [Header("AmmountOgGemsEarnedPanelMovement")]
    [SerializeField]
    private Vector3 distanceOfMotionVector;
    [SerializeField]
    private float durationOfMotion;
    [SerializeField]
    private LeanTweenType typeOfMotion; 




    public static scrCanvas_StageCompleted instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<scrCanvas_StageCompleted>();
            }
            return _instance;
        }
    }


    void OnEnable()
    {
        // Subscribing before the coroutine means the SetSave_AddGems call further down also
        // refreshes the bank text through Reaction_DoWhenAmmountOfGemsChanges.
        scrUNDEAD_SAVED_GemsManager.Action_OnAmmountOfGemsChanged += Reaction_DoWhenAmmountOfGemsChanges;
        StartCoroutine(corouDoWhenStageCompletedCanvasBecomesActive());
    }
    IEnumerator corouDoWhenStageCompletedCanvasBecomesActive()
    {
        // The lower panel stays invisible and unclickable until the earned-gems animation
        // finishes.
        canvasGroup_lowerPanel.alpha = 0; canvasGroup_lowerPanel.blocksRaycasts = false;
        stageHasBeenCompleted_text.text = "ΤΕΛΟΣ ΕΠΙΠΕΔΟΥ " + scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage().ToString();
        threeWordsFound_text.text = "Οι τρεις λέξεις ήταν\n" +
                scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.word01 + ", " +
                scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.word02 + ", " +
                scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.word03;
        ammountOfGemsInBank_text.text = scrUNDEAD_SAVED_GemsManager.instance.Get_CurrentAmmountOfGems().ToString();
        initialPositionOf_AmmountOfEarnedGemsVFXPanelGO = ammountOfEarnedGemsVFXPanel_GO.transform.position;
        ammountOfEarnedGemsVFXPanel_GO.SetActive(false);
        // The amount shown here is the same per-stage amount credited later in this coroutine.
        ammountOfEarnedGemsVFXPanel_text.text = "+" + scrUNDEAD_DeveloperGameSettings.instance.Get_AmmountOfGemsToGiveAtCompletionOfStage(scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage()).ToString();
        yield return new WaitForSeconds(1.0f);

        ammountOfEarnedGemsVFXPanel_GO.SetActive(true);
        yield return null;
        scrUNDEAD_GlobalAudioManager.instance.PlaySFX_GemsEarned();        
        yield return null;
        // The target is the current position plus the offset; on completion the tween starts the
        // ad and reset coroutine.
        LeanTween.move(ammountOfEarnedGemsVFXPanel_GO, ammountOfEarnedGemsVFXPanel_GO.transform.position + distanceOfMotionVector, durationOfMotion).setEase(typeOfMotion).
            setOnComplete(DoWhen_AmmountOfEarnedGemsVFXPanelGOTweenIsCompleted);
        // Example: with durationOfMotion 2, the gems are added 1 second into the flight, while the
        // panel is still moving.
        yield return new WaitForSeconds(0.5f * durationOfMotion);
        scrUNDEAD_SAVED_GemsManager.instance.SetSave_AddGems(scrUNDEAD_DeveloperGameSettings.instance.Get_AmmountOfGemsToGiveAtCompletionOfStage(scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage()));
        // Pulses the bank text up to 1.2 times the local scale of threeWordsFound_text over 0.3 s
        // and back once, using the ping-pong loop count of 1.
        LeanTween.scale(ammountOfGemsInBank_text.gameObject, 1.2f * threeWordsFound_text.transform.localScale, 0.300f).setLoopPingPong(1);
    }

    void DoWhen_AmmountOfEarnedGemsVFXPanelGOTweenIsCompleted()
    {
        StartCoroutine(corouDoWhen_AmmountOfEarnedGemsVFXPanelGOTweenIsCompleted());
    }
    IEnumerator corouDoWhen_AmmountOfEarnedGemsVFXPanelGOTweenIsCompleted()
    {
        int indexOfCurrentStage = scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage();
        // Example with 5 stages between interstitials and the start threshold reached: stage 10 (a
        // multiple of 10) shows the offer wall; stages 5 and 15 show the Chartboost interstitial
        // if it is cached, otherwise the offer wall; other stages show no ad.
        if (scrUNDEAD_SAVED_GlobalAdsManager.instance.Get_HasHumanDisabledAds() == false)
        {
            if (indexOfCurrentStage >= scrUNDEAD_DeveloperGameSettings.instance.Get_IndexOfStageAfterWhichInterstitialsStartToShow())
            {
                if (indexOfCurrentStage % (2*scrUNDEAD_DeveloperGameSettings.instance.Get_AmmountOfStagesBetweenAdInterstitials()) == 0)
                {
                    scrUNDEAD_SAVED_GlobalAdsManager.instance.ShowStartApp_OfferWall();
                }
                else if (indexOfCurrentStage % scrUNDEAD_DeveloperGameSettings.instance.Get_AmmountOfStagesBetweenAdInterstitials() == 0)
                {
                    if (scrUNDEAD_SAVED_GlobalAdsManager.instance.Get_IsChartboostInterstitialCached())
                    {
                        scrUNDEAD_SAVED_GlobalAdsManager.instance.ShowChartboost_Interstitial();
                    }
                    else
                    {
                        scrUNDEAD_SAVED_GlobalAdsManager.instance.ShowStartApp_OfferWall();
                    }
                }
            }
        }
        // After a short pause the panel is hidden and moved back, and the buttons finally become
        // usable.
        yield return new WaitForSeconds(0.100f);
        ammountOfEarnedGemsVFXPanel_GO.SetActive(false);
        ammountOfEarnedGemsVFXPanel_GO.transform.position = initialPositionOf_AmmountOfEarnedGemsVFXPanelGO;
        canvasGroup_lowerPanel.alpha = 1; canvasGroup_lowerPanel.blocksRaycasts = true;

    }

    void OnDisable()
    {
        // Unsubscribing stops the disabled canvas from reacting to gem changes made elsewhere.
        scrUNDEAD_SAVED_GemsManager.Action_OnAmmountOfGemsChanged -= Reaction_DoWhenAmmountOfGemsChanges;
        // Cancelling stops any running tween on this object and on the earned-gems panel when the
        // canvas is hidden; the panel is put back where it started.
        LeanTween.cancel(gameObject);
        LeanTween.cancel(ammountOfEarnedGemsVFXPanel_GO);
        ammountOfEarnedGemsVFXPanel_GO.transform.position = initialPositionOf_AmmountOfEarnedGemsVFXPanelGO;

    }

    public void DoOnClick_QuitGameButton()
    {
        scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();
        scrInGame_CanvasesManager.instance.ActivateLoadingCanvas();
        scrUNDEAD_AsynchLoaderManager.instance.AsynchLoadScene(scrUNDEAD_DeveloperGameSettings.instance.Get_StartSceneStringName());
    }

    public void DoOnClick_GoToNextStage()
    {
        // The next index comes from the loaded stage characteristics plus one, not from the saved
        // preference. It is saved before the scene load starts.
        scrPREF_CurrentStage.instance.SetPREF_INDEX_CURRENT_STAGE(scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.indexOfStage + 1);
        scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();
        scrInGame_CanvasesManager.instance.ActivateLoadingCanvas();
        scrUNDEAD_AsynchLoaderManager.instance.AsynchLoadScene(scrUNDEAD_DeveloperGameSettings.instance.Get_InGamesSceneStringName());
    }

    void Reaction_DoWhenAmmountOfGemsChanges()
    {
        // Reads the total from the manager, not from the event, which carries no value.
        ammountOfGemsInBank_text.text = scrUNDEAD_SAVED_GemsManager.instance.Get_CurrentAmmountOfGems().ToString();
    }

}
