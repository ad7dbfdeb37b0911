/*
 * Fills in the stage intro canvas. Initialize writes the stage number from the saved current
 * stage, then uses the current stage characteristics to set the type label and show either the
 * RELATIVE or the OBSERVE image pair. scrCharacteristicsOfCurrentStage must have calculated its
 * characteristics before this runs.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Shows the index and the type of the stage that is about to be played.
/// </summary>
public class scrCanvas_StartingAStage : MonoBehaviour {

    private static scrCanvas_StartingAStage _instance;

    [SerializeField]
    private Text indexOfStage_text;
    [SerializeField]
    private Text typeOfStage_text;

    [Header("RELATIVE Related GOs")]
    [SerializeField]
    private GameObject relativeCoveringBackgroundImage_GO;
    [SerializeField]
    private GameObject relativeTypeImage_GO;
    [Header("OBSERVE Related GOs")]
    [SerializeField]
    private GameObject observeCoveringBackgroundImage_GO;
    [SerializeField]
    private GameObject observeTypeImage_GO;


    public static scrCanvas_StartingAStage instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<scrCanvas_StartingAStage>();
            }
            return _instance;
        }
    }

  
    public void Initialize()
    {
        int currentStage = scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage();
        // If CalculateCharacteristicsOfCurrentStage has not run yet,
        // characteristicsForCurrentStage can still be null and this read throws.
        enumTypeOfStage typeOfCurrentStage = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.typeOfStage;
        indexOfStage_text.text = "ΕΠΙΠΕΔΟ " + currentStage.ToString();
        // A stage type other than these two leaves the label and all four images as they were.
        switch (typeOfCurrentStage)
        {
            case enumTypeOfStage.RELATIVE:
                typeOfStage_text.text = "ΣΧΕΤΙΚΕΣ";
                relativeTypeImage_GO.SetActive(true);
                relativeCoveringBackgroundImage_GO.SetActive(true);
                observeTypeImage_GO.SetActive(false);
                observeCoveringBackgroundImage_GO.SetActive(false);
                break;
            case enumTypeOfStage.OBSERVE:
                typeOfStage_text.text = "ΠΑΡΑΤΗΡΗΣΗ";
                relativeTypeImage_GO.SetActive(false);
                relativeCoveringBackgroundImage_GO.SetActive(false);
                observeTypeImage_GO.SetActive(true);
                observeCoveringBackgroundImage_GO.SetActive(true);
                break;
        }
    }
}
