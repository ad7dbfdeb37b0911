/*
 * Counts how many of the stage's three words have been found and runs the sequence that follows
 * each newly found word. The count starts from the saved per-stage revealed flags, so
 * Set_InitialAmmountOfWordsFoundInCurrentStage must run before any completion. Each completion
 * saves its flag, turns off main-canvas input, plays the effects and waits. It then either
 * activates the next word or, on the third word, places all letters and hands off to the
 * all-words-found flow.
 */
using System.Collections;
using UnityEngine;

public class scrInGameHelper_WordsFound_Manager : MonoBehaviour
{
    static private scrInGameHelper_WordsFound_Manager _instance;

    /// <summary>
    /// Ranges from 0 to 3. Once it reaches 3, any further completion only prints an error.
    /// </summary>
    [SerializeField] private int ammountOfWordsFoundInCurrentStage;
    [SerializeField] private float secondsToWaitBetweenFindingWordAndShowingNextActive;


    static public scrInGameHelper_WordsFound_Manager instance
    {
        get
        {
            if (_instance == null) { _instance = FindObjectOfType<scrInGameHelper_WordsFound_Manager>(); }
            return _instance;
        }
    }
    public int Set_InitialAmmountOfWordsFoundInCurrentStage()
    {
        // Example: if words 1 and 3 are saved as revealed, the count becomes 2 and 2 is returned.
        int _indexOfCurrentStage = scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage();

        ammountOfWordsFoundInCurrentStage = 0;

        if (scrUNDEAD_SAVED_StageBonusesManager.instance.Get_IsSpecificWordRevealed(_indexOfCurrentStage, 1))
        {
            ammountOfWordsFoundInCurrentStage += 1;
        }
        if (scrUNDEAD_SAVED_StageBonusesManager.instance.Get_IsSpecificWordRevealed(_indexOfCurrentStage, 2))
        {
            ammountOfWordsFoundInCurrentStage += 1;
        }
        if (scrUNDEAD_SAVED_StageBonusesManager.instance.Get_IsSpecificWordRevealed(_indexOfCurrentStage, 3))
        {
            ammountOfWordsFoundInCurrentStage += 1;
        }

        return ammountOfWordsFoundInCurrentStage;
    }

    public void Set_CertainWordCompleted(int _indexOfWordCompleted)
    {
        StartCoroutine(corouSet_CertainWordCompleted(_indexOfWordCompleted));
    }
    IEnumerator corouSet_CertainWordCompleted(int _indexOfWordCompleted)
    {
        // The work starts one frame after the call, so everything the caller does in the same
        // frame happens first.
        yield return null;
        int _indexOfCurrentStage = scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage();

        switch (_indexOfWordCompleted)
        {
            case 1:
                scrUNDEAD_SAVED_StageBonusesManager.instance.SetSave_ValueInListOfBonusesPerStage(_indexOfCurrentStage, TypeOfStageBonus.IS_WORD_01_REVEALED, true, -1);
                break;

            case 2:
                scrUNDEAD_SAVED_StageBonusesManager.instance.SetSave_ValueInListOfBonusesPerStage(_indexOfCurrentStage, TypeOfStageBonus.IS_WORD_02_REVEALED, true, -1);
                break;

            case 3:
                scrUNDEAD_SAVED_StageBonusesManager.instance.SetSave_ValueInListOfBonusesPerStage(_indexOfCurrentStage, TypeOfStageBonus.IS_WORD_03_REVEALED, true, -1);
                break;

            default:
                break;
        }


        // A count of 0 or 1 means at least one word is still left after this one.
        if (ammountOfWordsFoundInCurrentStage < 2)
        {
            ammountOfWordsFoundInCurrentStage += 1;
            scrInGame_CanvasesManager.instance.SetMainCanvasInteractivity_Off();
            scrCanvasInGame_AnimatorManager.instance.PlayVFX_HumanFoundWord(_indexOfWordCompleted);
            yield return null;
            scrUNDEAD_GlobalAudioManager.instance.PlaySFX_InGameWordCorrect();
            // Input stays off during this wait because SetMainCanvasInteractivity_Off ran above.
            // The canvas call below turns it back on.
            yield return new WaitForSeconds(secondsToWaitBetweenFindingWordAndShowingNextActive);
            scrActiveWordManager.instance.SetAsActiveTheFirstAvailableWord();
            scrInGame_CanvasesManager.instance.ActivateMainCanvas_HideAllOtherCanavases();
        }
        else if (ammountOfWordsFoundInCurrentStage == 2)
        {
            ammountOfWordsFoundInCurrentStage += 1;
            scrInGame_CanvasesManager.instance.SetMainCanvasInteractivity_Off();
            scrCanvasInGame_AnimatorManager.instance.PlayVFX_HumanFoundWord(_indexOfWordCompleted);
            yield return null;
            scrUNDEAD_GlobalAudioManager.instance.PlaySFX_InGameWordCorrect();
            yield return null;
            // All words get their letters placed and the typed word is cleared before the wait, so
            // the finished grid is shown during the delay.
            scrCanvasInGame_ThreeWordsPlaceFoundWordsAndBonusLetters.instance.PlaceRevealedLettersInAllWords();
            scrConstructedWord_LettersManager.instance.ClearConstructedWord();
            yield return new WaitForSeconds(secondsToWaitBetweenFindingWordAndShowingNextActive);
            scrFluxInGame_DoWhenAllStageWordsHaveBeenFound.instance.DoWhenAllStageWordsHaveBeenFound();
        }
        else
        {
            print("ERROR!!!!!");
        }         
    }
}
