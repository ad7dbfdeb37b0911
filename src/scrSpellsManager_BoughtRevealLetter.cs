/*
 * Handles buying one more revealed letter in the active word. It logs the purchase, reads the
 * saved revealed-letter count for the word, and subtracts the cached price. It then saves that
 * count plus one under the word's bonus key. If the new count equals the word's length, the word
 * is completed through the words-found manager; otherwise the same word is set active again.
 */
using UnityEngine;
using UnityEngine.UI;

public class scrSpellsManager_BoughtRevealLetter : MonoBehaviour
{
    const string nameOfSpell_stringName = "Reveal A Letter";
    static private scrSpellsManager_BoughtRevealLetter _instance;

    private int priceRevealLetterSpell;


    static public scrSpellsManager_BoughtRevealLetter instance
    {
        get
        {
            if (_instance == null) { _instance = FindObjectOfType<scrSpellsManager_BoughtRevealLetter>(); }
            return _instance;
        }
    }


    private void Awake()
    {
        priceRevealLetterSpell = scrSpellsManager_SpellPrices.instance.Get_PriceRevealLetterSpell();
    }

    public void HumanBought_RevealLetter()
    {
        int _indexOfCurrentStage = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.indexOfStage;
        int _indexOfActiveWord = scrActiveWordManager.instance.Get_IndexOfActiveWord();
        // Stays 0 when the active index is outside 1 to 3. The completion check below then matches
        // only if the new count is also 0.
        int _numberOfLettersOfWord = 0;

        scrUNDEAD_UnityAnalytics_Manager.instance.TriggerCustomEvent_HumanUsedASpell(_indexOfCurrentStage, _indexOfActiveWord, nameOfSpell_stringName);

        switch (_indexOfActiveWord)
        {
            case 1:
                _numberOfLettersOfWord = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.word01.Length;
                break;

            case 2:
                _numberOfLettersOfWord = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.word02.Length;
                break;

            case 3:
                _numberOfLettersOfWord = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.word03.Length;
                break;

            default:
                break;
        }


        int _ammountOfLettersRevealedInGivenWord = scrUNDEAD_SAVED_StageBonusesManager.instance.Get_AmmountOfLettersRevealedInSpecificWord(_indexOfCurrentStage, _indexOfActiveWord);
        
        // The count is read before anything is saved, so the value written below is always the old
        // count plus exactly one.
        int _ammountOfLettersRevealedInGivenWord_AfterThisSpell = _ammountOfLettersRevealedInGivenWord + 1;


        scrUNDEAD_SAVED_GemsManager.instance.SetSave_SubtractGems(priceRevealLetterSpell);

        switch (_indexOfActiveWord)
        {
            case 1:
                // For this bonus, the bool argument is false and the int carries the value.
                // Flag-style bonuses do the reverse, passing true and -1.
                scrUNDEAD_SAVED_StageBonusesManager.instance.SetSave_ValueInListOfBonusesPerStage(_indexOfCurrentStage, TypeOfStageBonus.AMMOUNT_OF_LETTERS_REVEALED_WORD_01, false, _ammountOfLettersRevealedInGivenWord_AfterThisSpell);
                break;

            case 2:
                scrUNDEAD_SAVED_StageBonusesManager.instance.SetSave_ValueInListOfBonusesPerStage(_indexOfCurrentStage, TypeOfStageBonus.AMMOUNT_OF_LETTERS_REVEALED_WORD_02, false, _ammountOfLettersRevealedInGivenWord_AfterThisSpell);
                break;

            case 3:
                scrUNDEAD_SAVED_StageBonusesManager.instance.SetSave_ValueInListOfBonusesPerStage(_indexOfCurrentStage, TypeOfStageBonus.AMMOUNT_OF_LETTERS_REVEALED_WORD_03, false, _ammountOfLettersRevealedInGivenWord_AfterThisSpell);
                break;

            default:
                break;
        }



        // Example: a 5-letter word with 4 letters already revealed gives 4 + 1 = 5, which equals
        // the length, so the word is completed rather than set active again.
        if (_ammountOfLettersRevealedInGivenWord_AfterThisSpell == _numberOfLettersOfWord) //human has bought all letters for the given word
        {
            scrInGameHelper_WordsFound_Manager.instance.Set_CertainWordCompleted(_indexOfActiveWord);
        }
        else
        {
            scrActiveWordManager.instance.SetSpecificWordAsActive(_indexOfActiveWord);
        }

    }

}
