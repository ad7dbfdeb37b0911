/*
 * Updates the three word selector areas so that one chosen word is marked active. Each
 * SetWordNNAsActiveInCanvas hides the chosen word's button and shows its active image, then, for
 * each other word, shows its button only if the saved bonus state says that word is not revealed
 * for the current stage, and hides both its button and image if it is. Revealed words therefore
 * offer no selector at all.
 */
using UnityEngine;

public class scrCanvasInGame_ThreeWordsActiveWordManager : MonoBehaviour
{
    // SINGLETON pattern
    private static scrCanvasInGame_ThreeWordsActiveWordManager _instance;
    public static scrCanvasInGame_ThreeWordsActiveWordManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<scrCanvasInGame_ThreeWordsActiveWordManager>();
            }

            return _instance;
        }
    }



    // --------------------
    // - SerializedFields -
    // --------------------
    [Header("3 Word-Activation Buttons")]
    [SerializeField]
    private GameObject word01Button_GAMEOBJECT;
    [SerializeField]
    private GameObject word02Button_GAMEOBJECT;
    [SerializeField]
    private GameObject word03Button_GAMEOBJECT;


    [Header("3 Word-Activation Images")]
    [SerializeField]
    private GameObject word01ActiveImage_GAMEOBJECT;
    [SerializeField]
    private GameObject word02ActiveImage_GAMEOBJECT;
    [SerializeField]
    private GameObject word03ActiveImage_GAMEOBJECT;




    public void SetWord01AsActiveInCanvas()
    {
        // The stage index is read fresh on each call and passed, with the 1-based word number, to
        // the saved bonus manager.
        int _indexOfCurrentStage = scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage();

        // Word 1 is marked active without checking its own revealed state; that choice is left to
        // the caller.
        word01Button_GAMEOBJECT.SetActive(false);
        word01ActiveImage_GAMEOBJECT.SetActive(true);


        // if word02 has not been revealed
        if (scrUNDEAD_SAVED_StageBonusesManager.instance.Get_IsSpecificWordRevealed(_indexOfCurrentStage, 2) == false)
        {
            // Not revealed and not active: the button is shown so the player can switch to word 2,
            // and its active image is hidden.
            word02Button_GAMEOBJECT.SetActive(true);
            word02ActiveImage_GAMEOBJECT.SetActive(false);
        }
        else // word02 has been revealed
        {
            // Revealed: both objects are hidden, so word 2 shows neither a selector nor an active
            // mark.
            word02Button_GAMEOBJECT.SetActive(false);
            word02ActiveImage_GAMEOBJECT.SetActive(false);
        }


        // if word03 has not been revealed
        if (scrUNDEAD_SAVED_StageBonusesManager.instance.Get_IsSpecificWordRevealed(_indexOfCurrentStage, 3) == false)
        {
            word03Button_GAMEOBJECT.SetActive(true);
            word03ActiveImage_GAMEOBJECT.SetActive(false);
        }
        // if word03 has been revealed
        else
        {
            word03Button_GAMEOBJECT.SetActive(false);
            word03ActiveImage_GAMEOBJECT.SetActive(false);
        }
    }
    
    
    public void SetWord02AsActiveInCanvas()
    {
        // if word01 has not been revealed
        int _indexOfCurrentStage = scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage();

        // Same per-word rule as in SetWord01AsActiveInCanvas, applied here to word 1 because word
        // 2 is the active one.
        if (scrUNDEAD_SAVED_StageBonusesManager.instance.Get_IsSpecificWordRevealed(_indexOfCurrentStage, 1) == false)
        {
            word01Button_GAMEOBJECT.SetActive(true);
            word01ActiveImage_GAMEOBJECT.SetActive(false);
        }
        // if word01 has been revealed
        else
        {
            word01Button_GAMEOBJECT.SetActive(false);
            word01ActiveImage_GAMEOBJECT.SetActive(false);
        }


        // Word 2's own marking sits between the checks of words 1 and 3; the order does not matter
        // because each step touches only that word's two objects.
        word02Button_GAMEOBJECT.SetActive(false);
        word02ActiveImage_GAMEOBJECT.SetActive(true);


        // if word03 has not been revealed
        if (scrUNDEAD_SAVED_StageBonusesManager.instance.Get_IsSpecificWordRevealed(_indexOfCurrentStage, 3) == false)
        {
            word03Button_GAMEOBJECT.SetActive(true);
            word03ActiveImage_GAMEOBJECT.SetActive(false);
        }
        // if word03 has been revealed
        else
        {
            word03Button_GAMEOBJECT.SetActive(false);
            word03ActiveImage_GAMEOBJECT.SetActive(false);
        }
    }
    
    
    public void SetWord03AsActiveInCanvas()
    {
        // if word01 has not been revealed
        int _indexOfCurrentStage = scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage();

        // Words 1 and 2 follow the revealed or not-revealed rule, and word 3 is marked active
        // last.
        if (scrUNDEAD_SAVED_StageBonusesManager.instance.Get_IsSpecificWordRevealed(_indexOfCurrentStage, 1) == false)
        {
            word01Button_GAMEOBJECT.SetActive(true);
            word01ActiveImage_GAMEOBJECT.SetActive(false);
        }
        // if word01 has been revealed
        else
        {
            word01Button_GAMEOBJECT.SetActive(false);
            word01ActiveImage_GAMEOBJECT.SetActive(false);
        }


        // if word02 has not been revealed
        if (scrUNDEAD_SAVED_StageBonusesManager.instance.Get_IsSpecificWordRevealed(_indexOfCurrentStage, 2) == false)
        {
            word02Button_GAMEOBJECT.SetActive(true);
            word02ActiveImage_GAMEOBJECT.SetActive(false);
        }
        // if word02 has been revealed
        else
        {
            word02Button_GAMEOBJECT.SetActive(false);
            word02ActiveImage_GAMEOBJECT.SetActive(false);
        }


        // Word 3 becomes active unconditionally, as in the other two methods, so the caller
        // decides which word may be made active.
        word03Button_GAMEOBJECT.SetActive(false);
        word03ActiveImage_GAMEOBJECT.SetActive(true);
    }
}
