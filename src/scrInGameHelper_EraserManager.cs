/*
 * Undoes the player's last letter in the active word. It plays the eraser sound and always unlocks
 * the exposed-letter panel, which also clears the lock set after a wrong answer. When the
 * constructed word holds more than the revealed letters, the last letter is shown again in its
 * exposed slot, removed from the canvas and then popped from the constructed list. Revealed
 * letters pre-filled at activation are never erased.
 */
using UnityEngine;

public class scrInGameHelper_EraserManager : MonoBehaviour
{

    private static scrInGameHelper_EraserManager _instance;
    public scrCanvasInGame_ExposedLetters_EachExposedLetterPanel[] arrayScriptsFromEachExposedLetterPanel;

    /// <summary>
    /// Global singleton gia thn periptwsh pou xreiastei 
    /// </summary>
    public static scrInGameHelper_EraserManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<scrInGameHelper_EraserManager>();
            }
            return _instance;
        }
    }


    public void HumanUsedEraser()
    {
        int currentStage = scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage();
        int actual_activeWordIndex = scrActiveWordManager.instance.Get_IndexOfActiveWord();
        int ammountOfRevealedLettersInThatSpecificWord = scrUNDEAD_SAVED_StageBonusesManager.instance.Get_AmmountOfLettersRevealedInSpecificWord(currentStage, actual_activeWordIndex);
        int actualLengthOfConstructedWord = scrConstructedWord_LettersManager.instance.Get_LengthOfConstructedWord();

        scrUNDEAD_GlobalAudioManager.instance.PlaySFX_InGameEraser();
        scrCanvasInGame_ExposedLetters_Manager.instance.Set_IsExposedLettersPanelClickable(true);
        //An h actual lexh exei kapoioys xarakthres...
        if (actualLengthOfConstructedWord > ammountOfRevealedLettersInThatSpecificWord)
        {
            // The last entry is read before RemoveLastLetterOfConstructedWord pops it, which is
            // why the removal comes last.
            int indexOfLetterInExposedLetterPanels = scrConstructedWord_LettersManager.instance.Get_IndexInExposedLetterPanelsForLastLetterInConstructedWord();
            char characterOfLastLetter = scrConstructedWord_LettersManager.instance.Get_CharOfLastLetterInConstructedWord();
            scrCanvasInGame_ExposedLetters_Manager.instance.ShowExposedLetter(characterOfLastLetter, indexOfLetterInExposedLetterPanels);
            // The canvas receives the length before removal, which is the 1-based slot being
            // cleared.
            scrCanvasInGame_ThreeWordsPlaceLetter.instance.RemoveLastLetterFromActiveWord(actual_activeWordIndex, actualLengthOfConstructedWord);
            scrConstructedWord_LettersManager.instance.RemoveLastLetterOfConstructedWord();
        }
    }
}
