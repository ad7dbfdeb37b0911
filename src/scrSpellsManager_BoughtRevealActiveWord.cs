/*
 * Handles buying the spell that completes the active word at once. After logging the purchase and
 * subtracting the cached price, it passes the word's index to the words-found manager. That
 * manager saves the word as revealed and runs the found-word sequence one frame later.
 */
using UnityEngine;

public class scrSpellsManager_BoughtRevealActiveWord : MonoBehaviour
{
    const string nameOfSpell_stringName = "Reveal Active Word";
    static private scrSpellsManager_BoughtRevealActiveWord _instance;

    private int priceRevealActiveWordSpell;


    static public scrSpellsManager_BoughtRevealActiveWord instance
    {
        get
        {
            if (_instance == null) { _instance = FindObjectOfType<scrSpellsManager_BoughtRevealActiveWord>(); }
            return _instance;
        }
    }
    /// <summary>
    /// The price is read once here from the prices component.
    /// </summary>
    private void Awake()
    {
        priceRevealActiveWordSpell = scrSpellsManager_SpellPrices.instance.Get_PriceRevealActiveWord();
    }

    public void HumanBought_RevealActiveWord()
    {
        int _indexOfCurrentStage = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.indexOfStage;
        int _indexOfActiveWord = scrActiveWordManager.instance.Get_IndexOfActiveWord();

        scrUNDEAD_UnityAnalytics_Manager.instance.TriggerCustomEvent_HumanUsedASpell(_indexOfCurrentStage, _indexOfActiveWord, nameOfSpell_stringName);
        scrUNDEAD_SAVED_GemsManager.instance.SetSave_SubtractGems(priceRevealActiveWordSpell);
        scrInGameHelper_WordsFound_Manager.instance.Set_CertainWordCompleted(_indexOfActiveWord);
    }
}
