/*
 * Keeps the letters assembled so far for the active word. Each one records its character, the
 * exposed-letter slot it came from and its 1-based position in the word. When a word becomes
 * active, AddRevealedLettersToConstructedWord pre-fills the list with that word's already revealed
 * letters. AddLetterToConstructedWord appends tapped letters, shows them on the three-words canvas
 * and triggers the correctness check when the last slot is filled. The eraser reads the last entry
 * through the getters and removes it with RemoveLastLetterOfConstructedWord, so the list acts as a
 * stack shared across these calls.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One entry of the constructed word. The panel index lets the eraser return the letter to the
/// exact exposed-letter slot it came from.
/// </summary>
public class classConstructedWordLetter
{
    public char characterOfLetter;//To gramma
    public int indexOfLetterInExposedLetterPanels;
    public int indexOfLetterInWord;

    public classConstructedWordLetter(char _characterOfLetter, int _indexOfLetterInExposedLetterPanels, int _indexOfLetterInWord)
    {
        characterOfLetter = _characterOfLetter;
        indexOfLetterInExposedLetterPanels = _indexOfLetterInExposedLetterPanels;
        indexOfLetterInWord = _indexOfLetterInWord;
    }
}

public class scrConstructedWord_LettersManager : MonoBehaviour {

    private static scrConstructedWord_LettersManager _instance;
    /// <summary>
    /// Created with the field, so this class never leaves it null.
    /// </summary>
    private List<classConstructedWordLetter> listCurrentConstructedWord = new List<classConstructedWordLetter>();

    public static scrConstructedWord_LettersManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<scrConstructedWord_LettersManager>();
            }
            return _instance;
        }
    }

    public void AddRevealedLettersToConstructedWord()
    {
        // Relies on the active index being stored first; SetSpecificWordAsActive sets it just
        // before calling this.
        int indexOfCurrentActiveWord = scrActiveWordManager.instance.Get_IndexOfActiveWord();
        switch (indexOfCurrentActiveWord)
        {
            case 1://ΛΕΞΗ 01
                class_BankLetters[] array_WORD_01 = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.arrayLetterWithCharacteristics_Word01;
                int ammountOfRevealedLettersInWord01 = scrUNDEAD_SAVED_StageBonusesManager.instance.Get_AmmountOfLettersRevealedInSpecificWord(scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage(), 1);
                if (ammountOfRevealedLettersInWord01 > 0)
                {
                    // Positions 1..N are walked in order, and for each one every bank entry with
                    // that indexOfLetterInWord is added, so revealed letters enter in word order.
                    // Example: N = 2 with bank positions [-1, 2, 1] adds j=2, then j=1. The bank
                    // index j is stored as the panel index.
                    for (int i = 1; i <= ammountOfRevealedLettersInWord01; i++)
                    {
                        for (int j = 0; j < array_WORD_01.Length; j++)
                        {
                            int _indexOfLetterInWord = array_WORD_01[j].indexOfLetterInWord;
                            char characterOfLetter = array_WORD_01[j].letterCharacter;
                            if (array_WORD_01[j].indexOfLetterInWord != -1 && _indexOfLetterInWord == i)
                                listCurrentConstructedWord.Add(new classConstructedWordLetter(characterOfLetter, j, _indexOfLetterInWord));
                        }
                    }
                }
                break;
            case 2://ΛΕΞΗ 02
                class_BankLetters[] array_WORD_02 = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.arrayLetterWithCharacteristics_Word02;
                int ammountOfRevealedLettersInWord02 = scrUNDEAD_SAVED_StageBonusesManager.instance.Get_AmmountOfLettersRevealedInSpecificWord(scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage(), 2);
                if (ammountOfRevealedLettersInWord02 > 0)
                {
                    for (int i = 1; i <= ammountOfRevealedLettersInWord02; i++)
                    {
                        for (int j = 0; j < array_WORD_02.Length; j++)
                        {
                            int _indexOfLetterInWord = array_WORD_02[j].indexOfLetterInWord;
                            char characterOfLetter = array_WORD_02[j].letterCharacter;
                            if (array_WORD_02[j].indexOfLetterInWord != -1 && _indexOfLetterInWord == i)
                                listCurrentConstructedWord.Add(new classConstructedWordLetter(characterOfLetter, j, _indexOfLetterInWord));
                        }
                    }
                }
                break;
            case 3://ΛΕΞΗ 03
                class_BankLetters[] array_WORD_03 = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.arrayLetterWithCharacteristics_Word03;
                int ammountOfRevealedLettersInWord03 = scrUNDEAD_SAVED_StageBonusesManager.instance.Get_AmmountOfLettersRevealedInSpecificWord(scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage(), 3);
                if (ammountOfRevealedLettersInWord03 > 0)
                {
                    for (int i = 1; i <= ammountOfRevealedLettersInWord03; i++)
                    {
                        for (int j = 0; j < array_WORD_03.Length; j++)
                        {
                            int _indexOfLetterInWord = array_WORD_03[j].indexOfLetterInWord;
                            char characterOfLetter = array_WORD_03[j].letterCharacter;
                            if (array_WORD_03[j].indexOfLetterInWord != -1 && _indexOfLetterInWord == i)
                                listCurrentConstructedWord.Add(new classConstructedWordLetter(characterOfLetter, j, _indexOfLetterInWord));
                        }
                    }
                }
                break;
        }

    }

    /// <param name="characterOfLetterToAdd"></param>
    public void AddLetterToConstructedWord(char characterOfLetterToAdd, int _indexOfAddedCharacterInExposedLetterPanels, int _indexOfLetterInWord)
    {
        int indexOfCurrentStageInStages = scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage();
        int indexOfCurrentActiveWord = scrActiveWordManager.instance.Get_IndexOfActiveWord();
        // This is the count before the new letter; when it already equals the word length, the tap
        // is ignored.
        int lengthOfConstructedWord = listCurrentConstructedWord.Count;
        switch (indexOfCurrentActiveWord)
        {
            case 1:
                if (lengthOfConstructedWord != scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.word01.Length)
                {
                    listCurrentConstructedWord.Add(new classConstructedWordLetter(characterOfLetterToAdd, _indexOfAddedCharacterInExposedLetterPanels, _indexOfLetterInWord));
                    // The canvas receives the 1-based slot the new letter fills, which is the old
                    // count plus one.
                    scrCanvasInGame_ThreeWordsPlaceLetter.instance.AppendLetterToActiveWord(indexOfCurrentActiveWord, lengthOfConstructedWord + 1, characterOfLetterToAdd);

                    // Example: word length 5 with 4 letters before the tap; 4 equals 5−1, so the
                    // list now holds 5 letters and is checked.
                    if (lengthOfConstructedWord == scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.word01.Length - 1)
                    {
                        scrConstructedWord_CheckIfConstructedWordIsCorrect.instance.CheckIfConstructedWordIsCorrect(listCurrentConstructedWord);
                    }
                }
                break;
            case 2:
                if (lengthOfConstructedWord != scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.word02.Length)
                {
                    listCurrentConstructedWord.Add(new classConstructedWordLetter(characterOfLetterToAdd, _indexOfAddedCharacterInExposedLetterPanels, _indexOfLetterInWord));
                    scrCanvasInGame_ThreeWordsPlaceLetter.instance.AppendLetterToActiveWord(indexOfCurrentActiveWord, lengthOfConstructedWord + 1, characterOfLetterToAdd);

                    if (lengthOfConstructedWord == scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.word02.Length - 1)
                    {
                        scrConstructedWord_CheckIfConstructedWordIsCorrect.instance.CheckIfConstructedWordIsCorrect(listCurrentConstructedWord);
                    }
                }
                break;
            case 3:
                if (lengthOfConstructedWord != scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.word03.Length)
                {
                    listCurrentConstructedWord.Add(new classConstructedWordLetter(characterOfLetterToAdd, _indexOfAddedCharacterInExposedLetterPanels, _indexOfLetterInWord));
                    scrCanvasInGame_ThreeWordsPlaceLetter.instance.AppendLetterToActiveWord(indexOfCurrentActiveWord, lengthOfConstructedWord + 1, characterOfLetterToAdd);

                    if (lengthOfConstructedWord == scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.word03.Length - 1)
                    {
                        scrConstructedWord_CheckIfConstructedWordIsCorrect.instance.CheckIfConstructedWordIsCorrect(listCurrentConstructedWord);
                    }
                }
                break;
        }
    }


    public void RemoveLastLetterOfConstructedWord()
    {
        int lengthOfConstructedWord = listCurrentConstructedWord.Count;
        // The list must not be empty, because RemoveAt(-1) throws ArgumentOutOfRangeException. The
        // eraser calls this only when the length exceeds the revealed count.
        listCurrentConstructedWord.RemoveAt(lengthOfConstructedWord - 1);
    }

    public void ClearConstructedWord()
    {
        // Clearing keeps the same list object and drops every entry, including the pre-filled
        // revealed letters.
        if (listCurrentConstructedWord != null)
            listCurrentConstructedWord.Clear();
    }


    /// <returns></returns>
    public int Get_LengthOfConstructedWord()
    {
        return listCurrentConstructedWord.Count;
    }

    public char Get_CharOfLastLetterInConstructedWord()
    {
        // Same precondition as removal: indexing an empty list throws.
        return listCurrentConstructedWord[listCurrentConstructedWord.Count - 1].characterOfLetter;
    }

    public int Get_IndexInExposedLetterPanelsForLastLetterInConstructedWord()
    {
        return listCurrentConstructedWord[listCurrentConstructedWord.Count - 1].indexOfLetterInExposedLetterPanels;
    }
}
