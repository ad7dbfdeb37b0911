/*
 * Holds two on-screen text fields and lets any other code overwrite either one through a single
 * instance that is looked up in the scene on first use.
 */
using UnityEngine.UI;
using UnityEngine;

public class scrCanvasDebug_Manager : MonoBehaviour
{
    static private scrCanvasDebug_Manager _instance;

    public Text debugUpper_text;
    public Text debugLower_text;


    static public scrCanvasDebug_Manager instance
    {
        get
        {
            // The lookup runs on first access and again whenever the cached object has been
            // destroyed.
            if (_instance == null) { _instance = FindObjectOfType<scrCanvasDebug_Manager>(); }
            return _instance;
        }
    }

    public void ChangeDebugUpperText(string newValue)
    {
        debugUpper_text.text = newValue;
    }
    public void ChangeDebugLowerText(string newValue)
    {
        debugLower_text.text = newValue;
    }
}
