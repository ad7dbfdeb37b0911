/*
 * Shows only the letter buttons whose represented character matches a given letter, or hides them
 * all. Each button carries a scrEachExposedLetterButton whose character decides the match. The
 * two-argument overload also stores the letter's position in the word on every matching button.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class scrCanvasInGame_ExposedLetters_EachExposedLetterPanel : MonoBehaviour
{
    public GameObject[] arrayExposedLetterButtons_GOs;
    [SerializeField] private GameObject hollowImage_GO;


    /// <summary>
    /// Every matching button is activated, so if several buttons share the character, all of them
    /// show. If none matches, all stay hidden.
    /// </summary>
    public void ShowExposedLetterButton(char _letterCharacter, int _indexOfLetterInWord)
    {
        for (int i = 0; i < arrayExposedLetterButtons_GOs.Length; i++)
        {
            if (_letterCharacter == arrayExposedLetterButtons_GOs[i].GetComponent<scrEachExposedLetterButton>().Get_CharacterRepresented())
            {
                arrayExposedLetterButtons_GOs[i].SetActive(true);
                arrayExposedLetterButtons_GOs[i].GetComponent<scrEachExposedLetterButton>().Set_IndexOfLetterInWord(_indexOfLetterInWord);
            }
            else
            {
                arrayExposedLetterButtons_GOs[i].SetActive(false);
            }
        }
    }
    public void ShowExposedLetterButton(char letterCharacter)
    {
        for(int i = 0; i < arrayExposedLetterButtons_GOs.Length; i++)
        {
            if (letterCharacter == arrayExposedLetterButtons_GOs[i].GetComponent<scrEachExposedLetterButton>().Get_CharacterRepresented())
            {
                arrayExposedLetterButtons_GOs[i].SetActive(true);
            }
            else
            {
                arrayExposedLetterButtons_GOs[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// The hollow image is only ever hidden here; passing false leaves its current state untouched.
    /// </summary>
    public void HideExposedLetterButton(bool _hideHollowImage)
    {
        if (_hideHollowImage)
        {
            hollowImage_GO.SetActive(false);
        }

        for(int i = 0; i < arrayExposedLetterButtons_GOs.Length; i++)
        {
            arrayExposedLetterButtons_GOs[i].SetActive(false);
        }
    }
}
