/*
 * Tracks which of the stage's three words (1, 2 or 3) the player is currently building, and
 * switches to another one. SetAsActiveTheFirstAvailableWord asks the saved stage bonuses which
 * words of the current stage are already revealed and picks the lowest-numbered one that isn't.
 * SetSpecificWordAsActive refreshes the three-word canvas with revealed letters, empties the
 * constructed word, unlocks the exposed-letter panel, stores the index and pre-fills the
 * constructed word with that word's revealed letters. Other managers read the index back through
 * Get_IndexOfActiveWord.
 */
using UnityEngine;

public class scrActiveWordManager : MonoBehaviour {

    private static scrActiveWordManager _instance;
    /// <summary>
    /// Holds 1, 2 or 3 once a word has been set active; it stays at the default 0 until then.
    /// </summary>
    private int indexOfActiveWord;


    /// <summary>
    /// Global singleton gia thn periptwsh pou xreiastei 
    /// </summary>
    public static scrActiveWordManager instance
    {
        get
        {
            // Looked up lazily on first access and cached; if the scene has no such component the
            // property returns null.
            if (_instance == null)
            {
                _instance = FindObjectOfType<scrActiveWordManager>();
            }
            return _instance;
        }
    }

    public void SetAsActiveTheFirstAvailableWord()
    {
        int currentIndexOfStage = scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage();
        // Example: word 1 revealed and word 2 not, so word 2 becomes active. When all three are
        // revealed, only an error is logged and the active index keeps its old value.
        if (scrUNDEAD_SAVED_StageBonusesManager.instance.Get_IsSpecificWordRevealed(currentIndexOfStage, 1) == false)
            SetSpecificWordAsActive(1);
        else if (scrUNDEAD_SAVED_StageBonusesManager.instance.Get_IsSpecificWordRevealed(currentIndexOfStage, 2) == false)
            SetSpecificWordAsActive(2);
        else if (scrUNDEAD_SAVED_StageBonusesManager.instance.Get_IsSpecificWordRevealed(currentIndexOfStage, 3) == false)
            SetSpecificWordAsActive(3);
        else
            Debug.LogError("NO SUCH WORD INDEX...CANNOT SET THIS INDEX EAS ACTIVE WORD");
    }

    /// <param name="_indexOfNewActiveWord"></param>
    public void SetSpecificWordAsActive(int _indexOfNewActiveWord)
    {
        // These steps run before the switch for any argument, so an index outside 1–3 still clears
        // the constructed word but leaves indexOfActiveWord unchanged.
        scrCanvasInGame_ThreeWordsPlaceFoundWordsAndBonusLetters.instance.PlaceRevealedLettersInAllWords();
        scrConstructedWord_LettersManager.instance.ClearConstructedWord();
        scrCanvasInGame_ExposedLetters_Manager.instance.Set_IsExposedLettersPanelClickable(true);
        switch (_indexOfNewActiveWord)
        {
            case 1:
                // Must be stored first: AddRevealedLettersToConstructedWord reads it back through
                // Get_IndexOfActiveWord to choose which word's letters to add.
                indexOfActiveWord = 1;
                scrCanvasInGame_ThreeWordsActiveWordManager.instance.SetWord01AsActiveInCanvas();
                scrCanvasInGame_ExposedLetters_Manager.instance.DoWhenNewWordIsSetActive(1);
                scrConstructedWord_LettersManager.instance.AddRevealedLettersToConstructedWord();
                break;
            case 2:
                indexOfActiveWord = 2;
                scrCanvasInGame_ThreeWordsActiveWordManager.instance.SetWord02AsActiveInCanvas();
                scrCanvasInGame_ExposedLetters_Manager.instance.DoWhenNewWordIsSetActive(2);
                scrConstructedWord_LettersManager.instance.AddRevealedLettersToConstructedWord();
                break;
            case 3:
                indexOfActiveWord = 3;
                scrCanvasInGame_ThreeWordsActiveWordManager.instance.SetWord03AsActiveInCanvas();
                scrCanvasInGame_ExposedLetters_Manager.instance.DoWhenNewWordIsSetActive(3);
                scrConstructedWord_LettersManager.instance.AddRevealedLettersToConstructedWord();
                break;
        }
    }

    /// <returns></returns>
    public int Get_IndexOfActiveWord()
    {
        return indexOfActiveWord;
    }
	
}
