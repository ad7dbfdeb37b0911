/*
 * Shows the player's progress on eight level-group buttons of the stage-choosing canvas.
 * ActivateProperAmmountOfLevelChoosingButtons reads the completed-stage count from
 * scrUNDEAD_SAVED_StageProgressionManager and finds the 40-stage band it falls in. It then colors
 * each group's indicator image: green up to and including the current group, red after it. The
 * current group's indicator also gets a looping LeanTween pulse. The static instance property lets
 * other scripts, such as the scene's start script, reach the manager found in the scene without a
 * serialized reference.
 */
using UnityEngine;
using UnityEngine.UI;

public class scrCanvasStageChoosing_Main_LevelButtonsManager : MonoBehaviour
{
    #region Singleton
    private static scrCanvasStageChoosing_Main_LevelButtonsManager _instance;
    /// <summary>
    /// The lookup is lazy: the first read searches the loaded, active objects with FindObjectOfType
    /// and caches the result in _instance. Unity's == treats a destroyed object as null, so the
    /// search runs again after the cached manager is destroyed, or on every read while none exists.
    /// The property returns null when no manager is found.
    /// </summary>
    public static scrCanvasStageChoosing_Main_LevelButtonsManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType<scrCanvasStageChoosing_Main_LevelButtonsManager>();
            }

            return _instance;
        }
    }
    #endregion

    #region Var_Botones_LevelChoosing
    /// <summary>
    /// These are eight button/indicator pairs, assigned in the Inspector. The numbers in each
    /// button name give its group's stage range, and the indicator with the matching number (01 for
    /// 1_40 through 08 for 281_300) is the one recolored for that group. All sixteen references
    /// must be set, because every branch below touches each one.
    /// </summary>
    [SerializeField]
    Button levelButton_1_40;
    [SerializeField]
    Image hasCompletedLevel01Indicator_image;
    [SerializeField]
    Button levelButton_41_80;
    [SerializeField]
    Image hasCompletedLevel02Indicator_image;
    [SerializeField]
    Button levelButton_81_120;
    [SerializeField]
    Image hasCompletedLevel03Indicator_image;
    [SerializeField]
    Button levelButton_121_160;
    [SerializeField]
    Image hasCompletedLevel04Indicator_image;
    [SerializeField]
    Button levelButton_161_200;
    [SerializeField]
    Image hasCompletedLevel05Indicator_image;
    [SerializeField]
    Button levelButton_201_240;
    [SerializeField]
    Image hasCompletedLevel06Indicator_image;
    [SerializeField]
    Button levelButton_241_280;
    [SerializeField]
    Image hasCompletedLevel07Indicator_image;
    [SerializeField]
    Button levelButton_281_300;
    [SerializeField]
    Image hasCompletedLevel08Indicator_image;

    #endregion


    /// <summary>
    /// Green marks the current group and every group before it; red marks groups the player has not
    /// reached. These are private, non-serialized fields, so the Inspector cannot change them.
    /// </summary>
    private Color colorLevelIsCompletedOrActive = Color.green;
    private Color colorLevelIsInactive = Color.red;


    /// <summary>
    /// Every branch makes all eight buttons interactable; the branches differ only in how many
    /// indicators turn green and which one pulses. The tests run in rising order, so each branch
    /// also implies the count is at least the previous threshold. In effect the band is floor(count
    /// / 40), capped at seven, and indicators 1 through band+1 turn green.
    /// </summary>
    public void ActivateProperAmmountOfLevelChoosingButtons()
    {
        // The count comes from saved player progress. A negative value would fall into the first
        // branch, the same as zero.
        int amountOfStages_CompletedByPlayer = scrUNDEAD_SAVED_StageProgressionManager.instance.Get_AmountOfStagesCompleted_FromPLayerPrefs();


        // With 0 to 39 completed stages, only the first indicator is green and it pulses;
        // indicators 2 to 8 are red. A save that returns 0 lands here.
        if (amountOfStages_CompletedByPlayer < 40)
        {
            levelButton_1_40.interactable = true;
            hasCompletedLevel01Indicator_image.color = colorLevelIsCompletedOrActive;
            // The pulse target is 1.1 times the indicator's scale at the moment of the call. The
            // tween reaches it in 0.5 seconds and then plays back and forth without end, so the
            // image swings between its current size and 10% larger.
            LeanTween.scale(hasCompletedLevel01Indicator_image.gameObject, 1.1f *
             hasCompletedLevel01Indicator_image.transform.localScale, 0.5f).setLoopPingPong();

            // Buttons past the current group stay clickable; only their red indicator sets them
            // apart.
            levelButton_41_80.interactable = true;
            hasCompletedLevel02Indicator_image.color = colorLevelIsInactive;
            levelButton_81_120.interactable = true;
            hasCompletedLevel03Indicator_image.color = colorLevelIsInactive;
            levelButton_121_160.interactable = true;
            hasCompletedLevel04Indicator_image.color = colorLevelIsInactive;
            levelButton_161_200.interactable = true;
            hasCompletedLevel05Indicator_image.color = colorLevelIsInactive;
            levelButton_201_240.interactable = true;
            hasCompletedLevel06Indicator_image.color = colorLevelIsInactive;
            levelButton_241_280.interactable = true;
            hasCompletedLevel07Indicator_image.color = colorLevelIsInactive;
            levelButton_281_300.interactable = true;
            hasCompletedLevel08Indicator_image.color = colorLevelIsInactive;
        }


        else if (amountOfStages_CompletedByPlayer < 80)
        {
            // With 40 to 79 completed, groups 1 and 2 are green, group 2 pulses, and groups 3 to 8
            // are red.
            levelButton_1_40.interactable = true;
            hasCompletedLevel01Indicator_image.color = colorLevelIsCompletedOrActive;


            levelButton_41_80.interactable = true;
            hasCompletedLevel02Indicator_image.color = colorLevelIsCompletedOrActive;
            LeanTween.scale(hasCompletedLevel02Indicator_image.gameObject, 1.1f *
             hasCompletedLevel02Indicator_image.transform.localScale, 0.5f).setLoopPingPong();

            levelButton_81_120.interactable = true;
            hasCompletedLevel03Indicator_image.color = colorLevelIsInactive;
            levelButton_121_160.interactable = true;
            hasCompletedLevel04Indicator_image.color = colorLevelIsInactive;
            levelButton_161_200.interactable = true;
            hasCompletedLevel05Indicator_image.color = colorLevelIsInactive;
            levelButton_201_240.interactable = true;
            hasCompletedLevel06Indicator_image.color = colorLevelIsInactive;
            levelButton_241_280.interactable = true;
            hasCompletedLevel07Indicator_image.color = colorLevelIsInactive;
            levelButton_281_300.interactable = true;
            hasCompletedLevel08Indicator_image.color = colorLevelIsInactive;
        }

        else if (amountOfStages_CompletedByPlayer < 120)
        {
            // Example: 95 completed stages fails the < 40 and < 80 tests and stops here.
            // Indicators 1 to 3 turn green, the third pulses, and 4 to 8 stay red.
            levelButton_1_40.interactable = true;
            hasCompletedLevel01Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_41_80.interactable = true;
            hasCompletedLevel02Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_81_120.interactable = true;
            hasCompletedLevel03Indicator_image.color = colorLevelIsCompletedOrActive;
            LeanTween.scale(hasCompletedLevel03Indicator_image.gameObject, 1.1f *
             hasCompletedLevel03Indicator_image.transform.localScale, 0.5f).setLoopPingPong();

            levelButton_121_160.interactable = true;
            hasCompletedLevel04Indicator_image.color = colorLevelIsInactive;
            levelButton_161_200.interactable = true;
            hasCompletedLevel05Indicator_image.color = colorLevelIsInactive;
            levelButton_201_240.interactable = true;
            hasCompletedLevel06Indicator_image.color = colorLevelIsInactive;
            levelButton_241_280.interactable = true;
            hasCompletedLevel07Indicator_image.color = colorLevelIsInactive;
            levelButton_281_300.interactable = true;
            hasCompletedLevel08Indicator_image.color = colorLevelIsInactive;
        }

        else if (amountOfStages_CompletedByPlayer < 160)
        {
            // With 120 to 159 completed, four indicators are green and the fourth pulses.
            levelButton_1_40.interactable = true;
            hasCompletedLevel01Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_41_80.interactable = true;
            hasCompletedLevel02Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_81_120.interactable = true;
            hasCompletedLevel03Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_121_160.interactable = true;
            hasCompletedLevel04Indicator_image.color = colorLevelIsCompletedOrActive;
            LeanTween.scale(hasCompletedLevel04Indicator_image.gameObject, 1.1f *
             hasCompletedLevel04Indicator_image.transform.localScale, 0.5f).setLoopPingPong();

            levelButton_161_200.interactable = true;
            hasCompletedLevel05Indicator_image.color = colorLevelIsInactive;
            levelButton_201_240.interactable = true;
            hasCompletedLevel06Indicator_image.color = colorLevelIsInactive;
            levelButton_241_280.interactable = true;
            hasCompletedLevel07Indicator_image.color = colorLevelIsInactive;
            levelButton_281_300.interactable = true;
            hasCompletedLevel08Indicator_image.color = colorLevelIsInactive;
        }

        else if (amountOfStages_CompletedByPlayer < 200)
        {
            // With 160 to 199 completed, five indicators are green and the fifth pulses.
            levelButton_1_40.interactable = true;
            hasCompletedLevel01Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_41_80.interactable = true;
            hasCompletedLevel02Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_81_120.interactable = true;
            hasCompletedLevel03Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_121_160.interactable = true;
            hasCompletedLevel04Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_161_200.interactable = true;
            hasCompletedLevel05Indicator_image.color = colorLevelIsCompletedOrActive;
            LeanTween.scale(hasCompletedLevel05Indicator_image.gameObject, 1.1f *
             hasCompletedLevel05Indicator_image.transform.localScale, 0.5f).setLoopPingPong();

            levelButton_201_240.interactable = true;
            hasCompletedLevel06Indicator_image.color = colorLevelIsInactive;
            levelButton_241_280.interactable = true;
            hasCompletedLevel07Indicator_image.color = colorLevelIsInactive;
            levelButton_281_300.interactable = true;
            hasCompletedLevel08Indicator_image.color = colorLevelIsInactive;
        }

        else if (amountOfStages_CompletedByPlayer < 240)
        {
            // With 200 to 239 completed, six indicators are green and the sixth pulses; only
            // groups 7 and 8 stay red.
            levelButton_1_40.interactable = true;
            hasCompletedLevel01Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_41_80.interactable = true;
            hasCompletedLevel02Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_81_120.interactable = true;
            hasCompletedLevel03Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_121_160.interactable = true;
            hasCompletedLevel04Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_161_200.interactable = true;
            hasCompletedLevel05Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_201_240.interactable = true;
            hasCompletedLevel06Indicator_image.color = colorLevelIsCompletedOrActive;
            LeanTween.scale(hasCompletedLevel06Indicator_image.gameObject, 1.1f *
             hasCompletedLevel06Indicator_image.transform.localScale, 0.5f).setLoopPingPong();

            levelButton_241_280.interactable = true;
            hasCompletedLevel07Indicator_image.color = colorLevelIsInactive;
            levelButton_281_300.interactable = true;
            hasCompletedLevel08Indicator_image.color = colorLevelIsInactive;
        }

        else if (amountOfStages_CompletedByPlayer < 280)
        {
            // With 240 to 279 completed, seven indicators are green and the seventh pulses; the
            // eighth is the only red one.
            levelButton_1_40.interactable = true;
            hasCompletedLevel01Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_41_80.interactable = true;
            hasCompletedLevel02Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_81_120.interactable = true;
            hasCompletedLevel03Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_121_160.interactable = true;
            hasCompletedLevel04Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_161_200.interactable = true;
            hasCompletedLevel05Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_201_240.interactable = true;
            hasCompletedLevel06Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_241_280.interactable = true;
            hasCompletedLevel07Indicator_image.color = colorLevelIsCompletedOrActive;
            LeanTween.scale(hasCompletedLevel07Indicator_image.gameObject, 1.1f *
             hasCompletedLevel07Indicator_image.transform.localScale, 0.5f).setLoopPingPong();

            levelButton_281_300.interactable = true;
            hasCompletedLevel08Indicator_image.color = colorLevelIsInactive;
        }

        else
        {
            // This covers 280 or more, including any count past 300, since no upper bound is
            // checked. Every indicator is green and the eighth pulses.
            levelButton_1_40.interactable = true;
            hasCompletedLevel01Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_41_80.interactable = true;
            hasCompletedLevel02Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_81_120.interactable = true;
            hasCompletedLevel03Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_121_160.interactable = true;
            hasCompletedLevel04Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_161_200.interactable = true;
            hasCompletedLevel05Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_201_240.interactable = true;
            hasCompletedLevel06Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_241_280.interactable = true;
            hasCompletedLevel07Indicator_image.color = colorLevelIsCompletedOrActive;

            levelButton_281_300.interactable = true;
            hasCompletedLevel08Indicator_image.color = colorLevelIsCompletedOrActive;
            // With every group green, this pulse alone marks the furthest group.
            LeanTween.scale(hasCompletedLevel08Indicator_image.gameObject, 1.1f *
             hasCompletedLevel08Indicator_image.transform.localScale, 0.5f).setLoopPingPong();
        }
    }
}
