/*
 * Writes or clears single characters in the letter panels of the active word. The word number
 * picks one of three panel arrays, and the 1-based position or length from the caller is turned
 * into a 0-based array index.
 */
using UnityEngine;

public class scrCanvasInGame_ThreeWordsPlaceLetter : MonoBehaviour
{
    // SINGLETON pattern
    private static scrCanvasInGame_ThreeWordsPlaceLetter _instance;
    public static scrCanvasInGame_ThreeWordsPlaceLetter instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<scrCanvasInGame_ThreeWordsPlaceLetter>();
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




    /// <summary>
    /// _indexWhereToPlaceLetterInWord is 1-based: position 1 writes into panel 0, so 0 or a value
    /// above the array length would index outside the array.
    /// </summary>
    public void AppendLetterToActiveWord(int _indexOfActiveWord, int _indexWhereToPlaceLetterInWord, char _characterToAdd)
    {
        switch (_indexOfActiveWord)
        {
            case 1:
                // -> -1 due to arrays status
                letterPanelScriptsInWord01[_indexWhereToPlaceLetterInWord - 1].ShowConstructedLetterInPanel(_characterToAdd);
                break;
            case 2:
                // -> -1 due to arrays status
                letterPanelScriptsInWord02[_indexWhereToPlaceLetterInWord - 1].ShowConstructedLetterInPanel(_characterToAdd);
                break;
            case 3:
                // -> -1 due to arrays status
                letterPanelScriptsInWord03[_indexWhereToPlaceLetterInWord - 1].ShowConstructedLetterInPanel(_characterToAdd);
                break;
        }
    }


    /// <summary>
    /// Clears the panel at the last occupied position: with a constructed length of 3, panel index
    /// 2 is cleared, so the length passed must still include the letter being removed.
    /// </summary>
    public void RemoveLastLetterFromActiveWord(int _indexOfActiveWord, int _lengthOfConstructedWord)
    {
        // Word numbers other than 1, 2 or 3 match no case and change nothing.
        switch (_indexOfActiveWord)
        {
            case 1:
                // -> -1 due to arrays status
                letterPanelScriptsInWord01[_lengthOfConstructedWord - 1].HideTextInPanel();
                break;
            case 2:
                // -> -1 due to arrays status
                letterPanelScriptsInWord02[_lengthOfConstructedWord - 1].HideTextInPanel();
                break;
            case 3:
                // -> -1 due to arrays status
                letterPanelScriptsInWord03[_lengthOfConstructedWord - 1].HideTextInPanel();
                break;
        }
    }
}
