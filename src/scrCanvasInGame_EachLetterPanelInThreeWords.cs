/*
 * Controls one letter slot in one of the stage's three words. It can show a typed letter, reveal
 * the stage's true letter, blank the slot, and tint its background. The background color also
 * works as state: green marks a revealed letter. The failure and reset methods check for green, so
 * revealed slots keep their color. Awake must cache the Image before any other method runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class scrCanvasInGame_EachLetterPanelInThreeWords : MonoBehaviour
{
    /// <summary>
    /// One-based. Values 1 to 3 select word01 to word03. Any other value leaves the text unchanged
    /// in LetterInPanelHasBeenRevealed but still turns the slot green.
    /// </summary>
    [SerializeField] private int indexOfWordThatPanelBelongsTo;
    /// <summary>
    /// One-based position in the word, so index 1 reads character 0 of the word string.
    /// </summary>
    [SerializeField] private int indexOfThisPanel;
    [SerializeField] private GameObject imageOfLetterContainer_GO; private Image imageOfLetterContainer_image;
    [SerializeField] private Text letter_text;
    /// <summary>
    /// Green is compared against the current color in HumanFailedAtFindingWord and
    /// UncolorIfNotRevealed, so it must stay distinct from the other three colors.
    /// </summary>
    private Color color_Green = new Color(009.0f / 255.0f, 199.0f / 255.0f, 065.0f / 255.0f);
    private Color color_White = new Color(236.0f / 255.0f, 236.0f / 255.0f, 236.0f / 255.0f);
    private Color color_Red = new Color(221.0f / 255.0f, 023.0f / 255.0f, 023.0f / 255.0f);
    private Color color_Black = new Color(77.0f / 255.0f, 077.0f / 255.0f, 077.0f / 255.0f);
    private static string nothingString = string.Empty;


    private void Awake()
    {
        // Takes the first Image on the container or its children, checking the container itself
        // first.
        imageOfLetterContainer_image = imageOfLetterContainer_GO.GetComponentInChildren<Image>();
    }



    public void HidePanel() //when stage is LOADED
    {
        imageOfLetterContainer_GO.SetActive(false);
    }    
    public void ShowConstructedLetterInPanel(char _letterCharacterToShow) //each letter the Human clicks on for a word OR when stage is completed
    {
        letter_text.text = _letterCharacterToShow.ToString();
    }

    public void LetterInPanelHasBeenRevealed()
    {
        switch (indexOfWordThatPanelBelongsTo)
        {
            case 1:
                // Example: with word01 = "CAT" and indexOfThisPanel 2, this reads index 1 and
                // shows 'A'.
                letter_text.text = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.word01[indexOfThisPanel - 1].ToString();
                break;

            case 2:
                letter_text.text = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.word02[indexOfThisPanel - 1].ToString();
                break;

            case 3:
                letter_text.text = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.word03[indexOfThisPanel - 1].ToString();
                break;

            default:
                break;
        }

        imageOfLetterContainer_image.color = color_Green;
    }

    public void HideTextInPanel()
    {
        letter_text.text = nothingString;
        imageOfLetterContainer_image.color = color_Black;
    }
    /// <summary>
    /// Green slots keep their color; only unrevealed slots turn red.
    /// </summary>
    public void HumanFailedAtFindingWord()
    {
        if (imageOfLetterContainer_image.color != color_Green)
        {
            imageOfLetterContainer_image.color = color_Red;
        }   
    }
    public void UncolorIfNotRevealed()
    {
        if (imageOfLetterContainer_image.color != color_Green)
        {
            imageOfLetterContainer_image.color = color_Black;
        }
    }
}
