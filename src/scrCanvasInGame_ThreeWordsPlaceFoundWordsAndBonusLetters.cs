using UnityEngine;

/// <summary>
/// Restores the letter panels of all three words from the saved progress when the stage opens.
/// </summary>
public class scrCanvasInGame_ThreeWordsPlaceFoundWordsAndBonusLetters : MonoBehaviour
{
    // SINGLETON pattern
    private static scrCanvasInGame_ThreeWordsPlaceFoundWordsAndBonusLetters _instance;
    public static scrCanvasInGame_ThreeWordsPlaceFoundWordsAndBonusLetters instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<scrCanvasInGame_ThreeWordsPlaceFoundWordsAndBonusLetters>();
            }

            return _instance;
        }
    }



    // ----------------------------
    // - Panels-Related Serialized
    // ----------------------------
    [SerializeField]
    private scrCanvasInGame_EachLetterPanelInThreeWords[] letterPanelScriptsInWord01;
    [SerializeField]
    private scrCanvasInGame_EachLetterPanelInThreeWords[] letterPanelScriptsInWord02;
    [SerializeField]
    private scrCanvasInGame_EachLetterPanelInThreeWords[] letterPanelScriptsInWord03;



    public void PlaceRevealedLettersInAllWords()
    {
        // A fully revealed word shows as many letters as the word's length; otherwise only the
        // saved count of revealed letters is shown, from the start of the word.
        int _indexOfCurrentStage = scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage();



        // -> CHECK IF WORD01 HAS BEEN REVEALED
        if (scrUNDEAD_SAVED_StageBonusesManager.instance.Get_IsSpecificWordRevealed(_indexOfCurrentStage, 1) == true)
        {
            // if it has been revealed then show all letters of word(with the help of the number of characters in word)
            int _lengthOfWord01 = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.word01.Length;

            // foreach letter-panel, if its index is below the word length then place its correct character
            for (int i = 0; i < letterPanelScriptsInWord01.Length; i++)
            {
                // Panels at or beyond the word length are blanked, so leftover panels show no
                // stray text.
                if (i < _lengthOfWord01)
                {
                    letterPanelScriptsInWord01[i].LetterInPanelHasBeenRevealed();
                }
                else
                {
                    letterPanelScriptsInWord01[i].HideTextInPanel();
                }
            }
        }
        // if word01 hasn't been revealed
        else
        {
            // if it has NOT been revealed then check how many letter panels need to be shown
            int _ammountOfLettersRevealedInWord01 = scrUNDEAD_SAVED_StageBonusesManager.instance.Get_AmmountOfLettersRevealedInSpecificWord(_indexOfCurrentStage, 1);

            // foreach letter-panel, if its index is below the word length then place its correct character, else show space please
            for (int i = 0; i < letterPanelScriptsInWord01.Length; i++)
            {
                // Hints reveal letters from the front, so a count of 3 shows panels 0, 1 and 2 and
                // blanks the rest; a count of 0 blanks every panel.
                if (i < _ammountOfLettersRevealedInWord01)
                {
                    letterPanelScriptsInWord01[i].LetterInPanelHasBeenRevealed();
                }
                else
                {
                    letterPanelScriptsInWord01[i].HideTextInPanel();
                }
            }
        }



        // -> CHECK IF WORD02 HAS BEEN REVEALED
        if (scrUNDEAD_SAVED_StageBonusesManager.instance.Get_IsSpecificWordRevealed(_indexOfCurrentStage, 2) == true)
        {
            // if it has been revealed then show all letters of word(with the help of the number of characters in word)
            int _lengthOfWord02 = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.word02.Length;

            // foreach letter-panel, if its index is below the word length then place its correct character
            for (int i = 0; i < letterPanelScriptsInWord02.Length; i++)
            {
                // Same rule as word 1: length decides for a revealed word.
                if (i < _lengthOfWord02)
                {
                    letterPanelScriptsInWord02[i].LetterInPanelHasBeenRevealed();
                }
                else
                {
                    letterPanelScriptsInWord02[i].HideTextInPanel();
                }
            }
        }
        // if word02 hasn't been revealed
        else
        {
            // if it has NOT been revealed then check how many letter panels need to be shown
            int _ammountOfLettersRevealedInWord02 = scrUNDEAD_SAVED_StageBonusesManager.instance.Get_AmmountOfLettersRevealedInSpecificWord(_indexOfCurrentStage, 2);

            // foreach letter-panel, if its index is below the word length then place its correct character, else show space please for completion
            for (int i = 0; i < letterPanelScriptsInWord02.Length; i++)
            {
                // Same rule as word 1: the saved reveal count decides for an unrevealed word.
                if (i < _ammountOfLettersRevealedInWord02)
                {
                    letterPanelScriptsInWord02[i].LetterInPanelHasBeenRevealed();
                }
                else
                {
                    letterPanelScriptsInWord02[i].HideTextInPanel();
                }
            }
        }



        // -> CHECK IF WORD03 HAS BEEN REVEALED
        if (scrUNDEAD_SAVED_StageBonusesManager.instance.Get_IsSpecificWordRevealed(_indexOfCurrentStage, 3) == true)
        {
            // if it has been revealed then show all letters of word(with the help of the number of characters in word)
            int _lengthOfWord03 = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.word03.Length;

            // foreach letter-panel, if its index is below the word length then place its correct character
            for (int i = 0; i < letterPanelScriptsInWord03.Length; i++)
            {
                // Same rule as word 1: length decides for a revealed word.
                if (i < _lengthOfWord03)
                {
                    letterPanelScriptsInWord03[i].LetterInPanelHasBeenRevealed();
                }
                else
                {
                    letterPanelScriptsInWord03[i].HideTextInPanel();
                }
            }
        }
        // if word03 hasn't been revealed
        else
        {
            // if it has NOT been revealed then check how many letter panels need to be shown
            int _ammountOfLettersRevealedInWord03 = scrUNDEAD_SAVED_StageBonusesManager.instance.Get_AmmountOfLettersRevealedInSpecificWord(_indexOfCurrentStage, 3);

            // foreach letter-panel, if its index is below the word length then place its correct character, else show space please for completion
            for (int i = 0; i < letterPanelScriptsInWord03.Length; i++)
            {
                // Same rule as word 1: the saved reveal count decides for an unrevealed word.
                if (i < _ammountOfLettersRevealedInWord03)
                {
                    letterPanelScriptsInWord03[i].LetterInPanelHasBeenRevealed();
                }
                else
                {
                    letterPanelScriptsInWord03[i].HideTextInPanel();
                }
            }
        }
    }
}
