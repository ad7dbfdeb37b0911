/*
 * Keeps the in-game gem counter text in step with the saved gem total: Initialize writes the
 * current amount once, and while the component is enabled it re-reads that amount each time the
 * gem manager raises its change notification.
 */
using UnityEngine;
using UnityEngine.UI;

public class scrCanvasInGame_GemsManager : MonoBehaviour
{
    // SINGLETON pattern
    private static scrCanvasInGame_GemsManager _instance;
    public static scrCanvasInGame_GemsManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<scrCanvasInGame_GemsManager>();
            }

            return _instance;
        }
    }


    // --------------------
    // - SerializedFields -
    // --------------------
    [SerializeField]
    private Text ammountOfGems_text;



    /// <summary>
    /// The handler is added here and removed in OnDisable, so a disabled or destroyed counter is
    /// not called through the static Action_OnAmmountOfGemsChanged.
    /// </summary>
    private void OnEnable()
    {
        scrUNDEAD_SAVED_GemsManager.Action_OnAmmountOfGemsChanged += Reaction_DoWhenAmmountOfGemsChanges;
    }

    private void OnDisable()
    {
        scrUNDEAD_SAVED_GemsManager.Action_OnAmmountOfGemsChanged -= Reaction_DoWhenAmmountOfGemsChanges;
    }


    public void Initialize()
    {
        ammountOfGems_text.text = scrUNDEAD_SAVED_GemsManager.instance.Get_CurrentAmmountOfGems().ToString();
    }


    private void Reaction_DoWhenAmmountOfGemsChanges()
    {
        ammountOfGems_text.text = scrUNDEAD_SAVED_GemsManager.instance.Get_CurrentAmmountOfGems().ToString();
    }
}
