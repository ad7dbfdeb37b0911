/*
 * Shows the background and image set that matches the current stage's type and hides the other
 * set. Initialize reads the type from the current stage characteristics and turns four objects per
 * set on or off, so those characteristics must be available when it is called.
 */
using UnityEngine;
using UnityEngine.UI;


public class scrCanvasInGame_RelativeOrObserveManager : MonoBehaviour
{
    // SINGLETON pattern
    private static scrCanvasInGame_RelativeOrObserveManager _instance;
    /// <summary>
    /// Lazily finds the scene instance on first access and caches it; if none exists, the property
    /// returns null and the search runs again on every later access.
    /// </summary>
    public static scrCanvasInGame_RelativeOrObserveManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<scrCanvasInGame_RelativeOrObserveManager>();
            }

            return _instance;
        }
    }



    // --------------------
    // - SerializedFields -
    // --------------------
    [Header("RELATIVE Related GOs")]
    [SerializeField]
    private GameObject relativeBackgroundImage_GO;
    [SerializeField]
    private GameObject relativeUpperBackgroundImage_GO;
    [SerializeField]
    private GameObject relativeLowerBackgroundImage_GO;
    [SerializeField]
    private GameObject relativeImage_GO;
    /// <summary>
    /// The four OBSERVE objects mirror the four RELATIVE ones, and Initialize always switches one
    /// set fully on and the other fully off.
    /// </summary>
    [Header("OBSERVE Related GOs")]
    [SerializeField]
    private GameObject observeBackgroundImage_GO;
    [SerializeField]
    private GameObject observeUpperBackgroundImage_GO;
    [SerializeField]
    private GameObject observeLowerBackgroundImage_GO;
    [SerializeField]
    private GameObject observeImage_GO;



    public void Initialize()
    {
        enumTypeOfStage _typeOfCurrentStage = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage.typeOfStage;

        // Only RELATIVE and OBSERVE are handled; any other enum value leaves all eight objects in
        // whatever state the scene had them.
        switch (_typeOfCurrentStage)
        {
            case enumTypeOfStage.RELATIVE:

                relativeBackgroundImage_GO.SetActive(true);
                relativeUpperBackgroundImage_GO.SetActive(true);
                relativeLowerBackgroundImage_GO.SetActive(true);
                relativeImage_GO.SetActive(true);


                observeBackgroundImage_GO.SetActive(false);
                observeUpperBackgroundImage_GO.SetActive(false);
                observeLowerBackgroundImage_GO.SetActive(false);
                observeImage_GO.SetActive(false);

                break;


            case enumTypeOfStage.OBSERVE:


                relativeBackgroundImage_GO.SetActive(false);
                relativeUpperBackgroundImage_GO.SetActive(false);
                relativeLowerBackgroundImage_GO.SetActive(false);
                relativeImage_GO.SetActive(false);


                observeBackgroundImage_GO.SetActive(true);
                observeUpperBackgroundImage_GO.SetActive(true);
                observeLowerBackgroundImage_GO.SetActive(true);
                observeImage_GO.SetActive(true);


                break;
        }
    }
}
