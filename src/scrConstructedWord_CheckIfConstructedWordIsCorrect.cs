/*
 * Judges a full constructed word against the active word of the current stage. The letters are
 * joined into a string and compared with string.Equals, which is ordinal and case-sensitive. A
 * match marks that word complete in the words-found manager. A mismatch plays the wrong-word sound
 * and error effect, locks the exposed-letter panel and passes the word index to the failure
 * handler. An active index outside 1–3 does nothing.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class scrConstructedWord_CheckIfConstructedWordIsCorrect : MonoBehaviour {

    private static scrConstructedWord_CheckIfConstructedWordIsCorrect _instance;
    
    /// <summary>
    /// Global singleton gia thn periptwsh pou xreiastei 
    /// </summary>
    public static scrConstructedWord_CheckIfConstructedWordIsCorrect instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<scrConstructedWord_CheckIfConstructedWordIsCorrect>();
            }
            return _instance;
        }
    }


    public void CheckIfConstructedWordIsCorrect(List<classConstructedWordLetter> _listCurrentConstructedWordPairs)
    {
        int indexOfCurrentActiveWord = scrActiveWordManager.instance.Get_IndexOfActiveWord();

        List<char> listCurrentConstructedWordLetters = new List<char>();
        // Example: entries 'Α','Β','Γ' become "ΑΒΓ"; the letters stay in list order, which is the
        // order they were added, with revealed letters first.
        for (int i = 0; i < _listCurrentConstructedWordPairs.Count; i++)
            listCurrentConstructedWordLetters.Add(_listCurrentConstructedWordPairs[i].characterOfLetter);
        string currentConstructedWord = new string(listCurrentConstructedWordLetters.ToArray());

        switch (indexOfCurrentActiveWord)
        {
            case 1://Word 01
                if (currentConstructedWord.Equals(scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.word01))
                {
                    scrInGameHelper_WordsFound_Manager.instance.Set_CertainWordCompleted(1);
                }
                else
                {
                    //FAILURE
                    scrUNDEAD_GlobalAudioManager.instance.PlaySFX_InGameWordWrong();
                    scrCanvasInGame_AnimatorManager.instance.PlayVFX_HumanErredAtWord();
                    // Locking stops further letter taps after a wrong answer;
                    // scrInGameHelper_EraserManager.HumanUsedEraser unlocks the panel again.
                    scrCanvasInGame_ExposedLetters_Manager.instance.Set_IsExposedLettersPanelClickable(false);
                    scrCanvasInGame_ThreeWordsFailureAtFindingWord.instance.HumanFailedAtFindingWord(1);
                }
                break;
            case 2://Word 02
                if (currentConstructedWord.Equals(scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.word02))
                {
                    scrInGameHelper_WordsFound_Manager.instance.Set_CertainWordCompleted(2);
                }
                else
                {
                    //FAILURE
                    scrUNDEAD_GlobalAudioManager.instance.PlaySFX_InGameWordWrong();
                    scrCanvasInGame_AnimatorManager.instance.PlayVFX_HumanErredAtWord();
                    scrCanvasInGame_ExposedLetters_Manager.instance.Set_IsExposedLettersPanelClickable(false);
                    scrCanvasInGame_ThreeWordsFailureAtFindingWord.instance.HumanFailedAtFindingWord(2);
                }
                break;
            case 3://Word 03
                if (currentConstructedWord.Equals(scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.word03))
                {
                    scrInGameHelper_WordsFound_Manager.instance.Set_CertainWordCompleted(3);
                }
                else
                {
                    //FAILURE
                    scrUNDEAD_GlobalAudioManager.instance.PlaySFX_InGameWordWrong();
                    scrCanvasInGame_AnimatorManager.instance.PlayVFX_HumanErredAtWord();
                    scrCanvasInGame_ExposedLetters_Manager.instance.Set_IsExposedLettersPanelClickable(false);
                    scrCanvasInGame_ThreeWordsFailureAtFindingWord.instance.HumanFailedAtFindingWord(3);
                }
                break;
        }
    }

	


}
