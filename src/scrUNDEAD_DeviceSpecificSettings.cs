using UnityEngine;

/// <summary>
/// Keeps the device screen awake for the whole session.
/// </summary>
public class scrUNDEAD_DeviceSpecificSettings : MonoBehaviour
{
    //This script is attached as a component in every _canvasSet_ gameobject
    #region Singleton - Static variable

    private static scrUNDEAD_DeviceSpecificSettings _instance;

    /// <summary>
    /// Lazily finds the component if it is read before Awake has run.
    /// </summary>
    public static scrUNDEAD_DeviceSpecificSettings instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType<scrUNDEAD_DeviceSpecificSettings>();
            }
            return _instance;
        }
    }

    #endregion

    /// <summary>
    /// Only the first copy sets the sleep timeout. Because the setting is global, later copies lose
    /// nothing by destroying themselves.
    /// </summary>
    private void Awake()
    {
        if (_instance == null || _instance == this)
        {
            _instance = this;

            //-------------

            //Screen values for device
            Screen.sleepTimeout = SleepTimeout.NeverSleep;

            //--------------------------

            DontDestroyOnLoad(gameObject);
        }

        else
        {
            Destroy(gameObject);
        }
    } //void Awake()
} //public class scrUNDEAD_DeviceSpecificSettings : MonoBehaviour
