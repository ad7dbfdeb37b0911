/*
 * Handles buying the spell that removes the extra letters for the active word. It logs the
 * purchase to analytics, subtracts the cached price in gems, and saves the per-word flag for the
 * current stage. It then sets the same word active again.
 */
using UnityEngine;

public class scrSpellsManager_BoughtHideExtraLetters : MonoBehaviour
{
    const string nameOfSpell_stringName = "Hide Extra Letters";
    static private scrSpellsManager_BoughtHideExtraLetters _instance;

    private int priceHideExtraLettersSpell;


    static public scrSpellsManager_BoughtHideExtraLetters instance
    {
        get
        {
            if (_instance == null) { _instance = FindObjectOfType<scrSpellsManager_BoughtHideExtraLetters>(); }
            return _instance;
        }
    }
    /// <summary>
    /// The price is read once here, so the prices component must be findable in the scene when this
    /// Awake runs. Later changes to the price are not picked up.
    /// </summary>
    private void Awake()
    {
        priceHideExtraLettersSpell = scrSpellsManager_SpellPrices.instance.Get_PriceHideExtraLetters();
    }

    public void HumanBought_HideExtraLetters()
    {
        int _indexOfCurrentStage = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.indexOfStage;
        int _indexOfActiveWord = scrActiveWordManager.instance.Get_IndexOfActiveWord();


        scrUNDEAD_UnityAnalytics_Manager.instance.TriggerCustomEvent_HumanUsedASpell(_indexOfCurrentStage, _indexOfActiveWord, nameOfSpell_stringName);
        scrUNDEAD_SAVED_GemsManager.instance.SetSave_SubtractGems(priceHideExtraLettersSpell);
        // Active words 1 to 3 select the matching flag. For any other index the gems are already
        // subtracted above, but nothing is saved.
        switch (_indexOfActiveWord)
        {
            case 1:
                scrUNDEAD_SAVED_StageBonusesManager.instance.SetSave_ValueInListOfBonusesPerStage(_indexOfCurrentStage, TypeOfStageBonus.ARE_EXTRA_LETTERS_VANISHED_FOR_WORD_01, true, -1);
                break;

            case 2:
                scrUNDEAD_SAVED_StageBonusesManager.instance.SetSave_ValueInListOfBonusesPerStage(_indexOfCurrentStage, TypeOfStageBonus.ARE_EXTRA_LETTERS_VANISHED_FOR_WORD_02, true, -1);
                break;

            case 3:
                scrUNDEAD_SAVED_StageBonusesManager.instance.SetSave_ValueInListOfBonusesPerStage(_indexOfCurrentStage, TypeOfStageBonus.ARE_EXTRA_LETTERS_VANISHED_FOR_WORD_03, true, -1);
                break;

            default:
                break;
        }
        // Runs after the flag is saved, so the re-activated word sees the new flag.
        scrActiveWordManager.instance.SetSpecificWordAsActive(_indexOfActiveWord);
    }
}
