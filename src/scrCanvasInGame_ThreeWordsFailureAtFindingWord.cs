/*
 * Forwards a failed-word signal to the letter panels of the word with the given 1-based number, by
 * calling HumanFailedAtFindingWord on each panel script in that word's serialized array.
 */
using UnityEngine;

public class scrCanvasInGame_ThreeWordsFailureAtFindingWord : MonoBehaviour
{
    // SINGLETON pattern
    private static scrCanvasInGame_ThreeWordsFailureAtFindingWord _instance;
    public static scrCanvasInGame_ThreeWordsFailureAtFindingWord instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<scrCanvasInGame_ThreeWordsFailureAtFindingWord>();
            }

            return _instance;
        }
    }



    // --------------------
    // - SerializedFields -
    // --------------------
    [SerializeField]
    private scrCanvasInGame_EachLetterPanelInThreeWords[] letterPanelScriptsInWord01;
    [SerializeField]
    private scrCanvasInGame_EachLetterPanelInThreeWords[] letterPanelScriptsInWord02;
    [SerializeField]
    private scrCanvasInGame_EachLetterPanelInThreeWords[] letterPanelScriptsInWord03;




    public void HumanFailedAtFindingWord(int _indexOfFailedWord)
    {
        // Only 1, 2 and 3 are handled; any other number does nothing, and an empty array for the
        // chosen word also means no panel is called.
        switch (_indexOfFailedWord)
        {
            case 1:
                // -> CALL THIS FUNCTION ON EACH LETTER-PANEL, IN WORD01
                for (int i = 0; i < letterPanelScriptsInWord01.Length; i++)
                {
                    // The loop covers the whole array rather than the word's length, so every
                    // assigned panel receives the call.
                    letterPanelScriptsInWord01[i].HumanFailedAtFindingWord();
                }
                break;
            case 2:
                // -> CALL THIS FUNCTION ON EACH LETTER-PANEL, IN WORD02
                for (int i = 0; i < letterPanelScriptsInWord02.Length; i++)
                {
                    letterPanelScriptsInWord02[i].HumanFailedAtFindingWord();
                }
                break;
            case 3:
                // -> CALL THIS FUNCTION ON EACH LETTER-PANEL, IN WORD03
                for (int i = 0; i < letterPanelScriptsInWord03.Length; i++)
                {
                    letterPanelScriptsInWord03[i].HumanFailedAtFindingWord();
                }
                break;
        }
    }
}
