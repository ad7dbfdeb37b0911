/*
 * Hides the surplus letter panels of each of the three words so that only as many stay as the word
 * has characters. KeepCorrectNumberOfLetterPanels_AllWords takes each word's string length from
 * the current stage characteristics and passes it to the matching per-word method, which calls
 * HidePanel on each panel at or past that count.
 */
using UnityEngine;

public class scrCanvasInGame_ThreeWordsKeepCertainNumberOfLetterPanels : MonoBehaviour
{
    // SINGLETON pattern
    private static scrCanvasInGame_ThreeWordsKeepCertainNumberOfLetterPanels _instance;
    public static scrCanvasInGame_ThreeWordsKeepCertainNumberOfLetterPanels instance
    {
        get
        {
            if(_instance == null)
            {
                _instance = FindObjectOfType<scrCanvasInGame_ThreeWordsKeepCertainNumberOfLetterPanels>();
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



    public void KeepCorrectNumberOfLetterPanels_AllWords()
    {
        // String length counts characters, giving one panel per character.
        int _numberOfPanelsToKeep_word01 = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.word01.Length;
        int _numberOfPanelsToKeep_word02 = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.word02.Length;
        int _numberOfPanelsToKeep_word03 = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.word03.Length;

        KeepCorrectNumberOfLetterPanels_Word01(_numberOfPanelsToKeep_word01);
        KeepCorrectNumberOfLetterPanels_Word02(_numberOfPanelsToKeep_word02);
        KeepCorrectNumberOfLetterPanels_Word03(_numberOfPanelsToKeep_word03);
    }

    /// <summary>
    /// Public, so any count can be passed: 0 hides every panel, and a count at or above the array
    /// length hides none.
    /// </summary>
    public void KeepCorrectNumberOfLetterPanels_Word01(int _numberOfPanelsToKeep_word01)
    {
        for (int i = 0; i < letterPanelScriptsInWord01.Length; i++)
        {
            // Panels below the count are left untouched rather than shown, so this only trims; for
            // example a 5-letter word with 8 panels hides indices 5, 6 and 7 and does nothing to 0
            // to 4.
            if (i >= _numberOfPanelsToKeep_word01)
            {
                letterPanelScriptsInWord01[i].HidePanel();
            }
        }
    }

    public void KeepCorrectNumberOfLetterPanels_Word02(int _numberOfPanelsToKeep_word02)
    {
        for (int i = 0; i < letterPanelScriptsInWord02.Length; i++)
        {
            if (i >= _numberOfPanelsToKeep_word02)
            {
                letterPanelScriptsInWord02[i].HidePanel();
            }
        }
    }

    public void KeepCorrectNumberOfLetterPanels_Word03(int _numberOfPanelsToKeep_word03)
    {
        for (int i = 0; i < letterPanelScriptsInWord03.Length; i++)
        {
            if (i >= _numberOfPanelsToKeep_word03)
            {
                letterPanelScriptsInWord03[i].HidePanel();
            }
        }
    }
}
