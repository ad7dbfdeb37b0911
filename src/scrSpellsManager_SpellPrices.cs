/*
 * Holds the gem prices of the three spells as Inspector values and returns them through getters on
 * a single instance found in the scene on first use. Each purchase component reads its price once
 * in its own Awake.
 */
using UnityEngine;

public class scrSpellsManager_SpellPrices : MonoBehaviour
{
    static private scrSpellsManager_SpellPrices _instance;

    /// <summary>
    /// Each value is the amount later passed to the gems subtraction when that spell is bought.
    /// </summary>
    [SerializeField] private int priceHideExtraLettersSpell;
    [SerializeField] private int priceRevealLetterSpell;
    [SerializeField] private int priceRevealActiveWordSpell;


    static public scrSpellsManager_SpellPrices instance
    {
        get
        {
            if (_instance == null) { _instance = FindObjectOfType<scrSpellsManager_SpellPrices>(); }
            return _instance;
        }
    }


    public int Get_PriceHideExtraLetters()
    {
        return priceHideExtraLettersSpell;
    }
    public int Get_PriceRevealLetterSpell()
    {
        return priceRevealLetterSpell;
    }
    public int Get_PriceRevealActiveWord()
    {
        return priceRevealActiveWordSpell;
    }

}
