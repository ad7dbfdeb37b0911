using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Drives the row of selectable letter buttons for the active word, one panel per entry in that
/// word's letter bank; panels beyond the bank are hidden.
/// </summary>
public class scrCanvasInGame_ExposedLetters_Manager : MonoBehaviour
{
    // SINGLETON pattern
    private static scrCanvasInGame_ExposedLetters_Manager _instance;
    public static scrCanvasInGame_ExposedLetters_Manager instance
    {
        get
        {
            // Looked up lazily on first access; if no instance exists in the scene this stays null
            // and callers will throw.
            if (_instance == null)
            {
                _instance = FindObjectOfType<scrCanvasInGame_ExposedLetters_Manager>();
            }

            return _instance;
        }
    }



    // --------------------
    // - SerializedFields -
    // --------------------
    [SerializeField]
    private scrCanvasInGame_ExposedLetters_EachExposedLetterPanel[] arrayScriptOfEachExposedLetterPanel;



    // ---------------
    // - Other Vars -
    // ---------------
    private class_BankLetters[] arrayBankLettersOfActiveWord;
    private List<char> listCharactersInActiveWord = new List<char>();
    /// <summary>
    /// Only stored and read back here; callers decide whether taps on exposed letters are honoured.
    /// </summary>
    private bool isExposedLettersPanelClickable = true;



    // -------------
    // - Functions -
    // -------------
    public void DoWhenNewWordIsSetActive(int _indexOfActiveWord)
    {
        // Word indices are 1-based; any value other than 1, 2 or 3 leaves the previous bank in
        // place, or null on first call.
        switch (_indexOfActiveWord)
        {
            case 1:
                arrayBankLettersOfActiveWord = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.arrayLetterWithCharacteristics_Word01;
                break;
            case 2:
                arrayBankLettersOfActiveWord = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.arrayLetterWithCharacteristics_Word02;
                break;
            case 3:
                arrayBankLettersOfActiveWord = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.arrayLetterWithCharacteristics_Word03;
                break;
        }


        // Panel i shows bank entry i, so panel order matches bank order; e.g. 12 panels with a
        // 9-letter bank hide panels 9 to 11.
        for (int i = 0; i < arrayScriptOfEachExposedLetterPanel.Length; i++)
        {
            // place an exposed letter in a panel only if there is such a "random index" available in array
            if (i < arrayBankLettersOfActiveWord.Length)
            {
                // if this letter needs to have a position in its word
                if (arrayBankLettersOfActiveWord[i].indexOfLetterInWord != -1)
                {
                    // if this letter has not already been revealed
                    if (CheckIfLetterIsAlreadyRevealedInActiveWord(arrayBankLettersOfActiveWord[i].indexOfLetterInWord, _indexOfActiveWord) == false)
                    {
                        // make the letter available for user-input, on the Exposed Letter panel
                        arrayScriptOfEachExposedLetterPanel[i].ShowExposedLetterButton(arrayBankLettersOfActiveWord[i].letterCharacter, arrayBankLettersOfActiveWord[i].indexOfLetterInWord);
                    }
                    // prohibit the letter, from being available for user input
                    else
                    {
                        // Passing false distinguishes a used-up letter from an unused slot, which
                        // passes true below.
                        arrayScriptOfEachExposedLetterPanel[i].HideExposedLetterButton(false);
                    }
                }
                // else if the letter we're processing, is an extra letter
                else if (arrayBankLettersOfActiveWord[i].indexOfLetterInWord == -1)
                {
                    // if this extra letter has not already been vanished
                    if (CheckIfExtraLettersAreVanishedForActiveWord(_indexOfActiveWord) == false)
                    {
                        // make the letter available for user-input, on the Exposed Letter panel
                        arrayScriptOfEachExposedLetterPanel[i].ShowExposedLetterButton(arrayBankLettersOfActiveWord[i].letterCharacter, arrayBankLettersOfActiveWord[i].indexOfLetterInWord);
                    }
                    // prohibit the letter, from being available for user input
                    else
                    {
                        arrayScriptOfEachExposedLetterPanel[i].HideExposedLetterButton(false);
                    }
                }
            }
            // else hide this exposed letter panel-button
            else
            {
                // Slots past the end of the bank get true, unlike letters hidden because they were
                // revealed or vanished.
                arrayScriptOfEachExposedLetterPanel[i].HideExposedLetterButton(true);
            }
        }
    }

    /// <summary>
    /// The panel index is 1-based; 1 targets the first panel.
    /// </summary>
    public void ShowExposedLetter(char _characterOfLetterToPlace, int _indexOfExposedPanelsWhereToShowLetter)
    {
        arrayScriptOfEachExposedLetterPanel[_indexOfExposedPanelsWhereToShowLetter - 1].ShowExposedLetterButton(_characterOfLetterToPlace);
    }

    public void Set_IsExposedLettersPanelClickable(bool _newValue)
    {
        if (_newValue == true)
        {
            isExposedLettersPanelClickable = true;
        }
        else
        {
            isExposedLettersPanelClickable = false;
        }
    }

    public bool Get_IsExposedLettersPanelClickable()
    {
        return isExposedLettersPanelClickable;
    }


    // ----------------------
    // - Additional Methods -
    // ----------------------
    private bool CheckIfLetterIsAlreadyRevealedInActiveWord(int indexOfLetterInActiveWord, int _indexOfActiveWord)
    {
        // check if this letter is already revealed
        int _indexOfCurrentStage = scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage();
        
        // A letter counts as revealed when its position is at most the saved reveal count; e.g.
        // with 2 revealed, positions 1 and 2 are hidden and 3 stays selectable, which assumes
        // positions start at 1.
        if (indexOfLetterInActiveWord > scrUNDEAD_SAVED_StageBonusesManager.instance.Get_AmmountOfLettersRevealedInSpecificWord(_indexOfCurrentStage, _indexOfActiveWord))
        {
            return false;
        }
        else // the letter is revealed
        {
            return true;
        }
    }

    private bool CheckIfExtraLettersAreVanishedForActiveWord(int _indexOfActiveWord)
    {
        // check if the extra letters are already vanished
        int _indexOfCurrentStage = scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage();

        // Extra letters vanish together per word, so one saved flag covers every -1 entry.
        if (scrUNDEAD_SAVED_StageBonusesManager.instance.Get_AreExtraLettersVanishedForSpecificWord(_indexOfCurrentStage, _indexOfActiveWord))
        {
            return true;
        }
        else // not vanished
        {
            return false;
        }
    }
}
