/*
 * Lays out the individual stage buttons from saved progress.
 * ActivateProperAmmountOfStageChoosingButtons first stops any running button pulse. It then styles
 * each active button in one of three ways: completed (interactable, image shown, white outlined
 * text), next (interactable, green tint, yellow text, pulsing) or locked (not interactable, image
 * hidden). The four serialized arrays are read by the same index, so entry i of each belongs to
 * stage button i.
 */
using UnityEngine;
using UnityEngine.UI;

public class scrCanvasStageChoosing_Main_StageButtonsManager : MonoBehaviour
{
    #region Singleton
    private static scrCanvasStageChoosing_Main_StageButtonsManager _instance;
    /// <summary>
    /// This uses the same lazy FindObjectOfType lookup as the level manager and returns null when
    /// none is found.
    /// </summary>
    public static scrCanvasStageChoosing_Main_StageButtonsManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType<scrCanvasStageChoosing_Main_StageButtonsManager>();
            }

            return _instance;
        }
    }
    #endregion

    #region Var_Array_StageButtons
    [SerializeField]
    Button[] stageButtons;
    [SerializeField]
    GameObject[] stageButtonImages_GOs;
    [SerializeField]
    GameObject[] stageButtonTexts_GOs;
    [SerializeField]
    Text[] arrayText_StageSelectionButtonsTexts;

    #endregion

    Color colorButton_StageHasBeenCompleted = Color.white;
    /// <summary>
    /// This tint marks the button of the next stage to play and pairs with yellow text; completed
    /// buttons use white text.
    /// </summary>
    Color colorButton_StageIsTheNext = new Color(0.4862745f, 0.69803923f, 0.47843137f, 1f);
    Color colorButtonText_StageIsTheNext = Color.yellow;

    private void OnDisable()
    {
        // cancelAll stops every LeanTween tween, not only this object's, so pulses started
        // elsewhere also end when this object is disabled.
        LeanTween.cancelAll();
    }



    public void ActivateProperAmmountOfStageChoosingButtons()
    {
        int stagesCompleted = scrUNDEAD_SAVED_StageProgressionManager.instance.Get_AmountOfStagesCompleted_FromPLayerPrefs();

        // A pulse left from an earlier call is stopped and its button put back to its normal
        // scale, so the new pulse does not grow from an enlarged one.
        foreach (Button stageButton in stageButtons)
        {
            LeanTween.cancel(stageButton.gameObject);
            stageButton.transform.localScale = Vector3.one;
        }

        // With nothing completed, button 0 becomes the pulsing next stage and every other active
        // button is locked. Inactive buttons are skipped here and below, and they keep whatever
        // state they had.
        if (stagesCompleted == 0)
        {
            stageButtons[0].interactable = true;
            stageButtonImages_GOs[0].SetActive(false);
            stageButtons[0].image.color = colorButton_StageIsTheNext;
            arrayText_StageSelectionButtonsTexts[0].color = colorButtonText_StageIsTheNext;
            LeanTween.scale(stageButtons[0].gameObject, 1.1f * stageButtons[0].transform.localScale, 0.75f).setLoopPingPong();

            for (int i = 1; i < stageButtons.Length; i++)
            {
                if (stageButtons[i].IsActive() == true)
                {
                    stageButtons[i].interactable = false;
                    stageButtonImages_GOs[i].SetActive(false);
                }
            }
        }
        else
        {
            for (int i = 0; i < stageButtons.Length; i++)
            {
                if (stageButtons[i].IsActive() == true)
                {
                    // Button 0 gets the completed look whenever at least one stage is done.
                    if (i == 0)
                    {
                        stageButtons[i].interactable = true;
                        stageButtonImages_GOs[0].SetActive(true);
                        arrayText_StageSelectionButtonsTexts[0].color = colorButton_StageHasBeenCompleted;
                        // Each text object needs an Outline component; for completed stages its
                        // offset is set to 3 units on both axes.
                        stageButtonTexts_GOs[0].GetComponent<Outline>().effectDistance = 3 * Vector2.one;
                    }
                    else
                    {
                        // Example: with stagesCompleted = 3, buttons 0 to 2 are completed, button
                        // 3 pulses as next, and buttons 4 onward are locked. A count at or beyond
                        // the array length leaves no next button.
                        if (i < stagesCompleted)
                        {
                            stageButtons[i].interactable = true;
                            stageButtonImages_GOs[i].SetActive(true);
                            arrayText_StageSelectionButtonsTexts[i].color = colorButton_StageHasBeenCompleted;
                            stageButtonTexts_GOs[i].GetComponent<Outline>().effectDistance = 3 * Vector2.one;
                        }
                        else if (i == stagesCompleted)
                        {
                            stageButtons[i].interactable = true;
                            stageButtonImages_GOs[i].SetActive(false);
                            stageButtons[i].image.color = colorButton_StageIsTheNext;
                            arrayText_StageSelectionButtonsTexts[i].color = colorButtonText_StageIsTheNext;
                            LeanTween.scale(stageButtons[i].gameObject, 1.1f * stageButtons[i].transform.localScale, 0.75f).setLoopPingPong();
                        }
                        else
                        {
                            stageButtons[i].interactable = false;
                            stageButtonImages_GOs[i].SetActive(false);
                        }

                    }


                }
            }
        }



    }

}
