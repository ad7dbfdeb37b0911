/*
 * Shows the stage picture as a small image and an enlargeable copy: Initialize assigns one sprite
 * to both and hides the large panel, then the two click handlers open and close that panel.
 */
using UnityEngine;
using UnityEngine.UI;


public class scrCanvasInGame_StageImageManager : MonoBehaviour
{
    // SINGLETON pattern
    private static scrCanvasInGame_StageImageManager _instance;
    public static scrCanvasInGame_StageImageManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<scrCanvasInGame_StageImageManager>();
            }

            return _instance;
        }
    }



    // --------------------
    // - SerializedFields -
    // --------------------
    [SerializeField]
    private Image smallImage;
    [SerializeField]
    private Image bigImage;

    [SerializeField]
    private GameObject bigImagePanel_GO;


    // ---------------
    // - Other Vars -
    // ---------------
    private bool isBigImagePanelVisible;



    public void Initialize(Sprite newValue)
    {
        smallImage.sprite = newValue;
        bigImage.sprite = newValue;


        // hide big image at beginning
        bigImagePanel_GO.SetActive(false);
    }


    /// <summary>
    /// Only activates the panel; closing is left to the click on the big image, so repeated clicks
    /// here change nothing further.
    /// </summary>
    public void DoOnClick_SmallImageButton()
    {
        // show big image
        bigImagePanel_GO.SetActive(true);
    }

    public void DoOnClick_BigImageButton()
    {
        // hide big image
        bigImagePanel_GO.SetActive(false);
    }
}
