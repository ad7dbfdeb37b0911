/*
 * Plays the game's UI and in-game sound effects from AudioSources assigned in the inspector,
 * through public play methods. Every play method first reads
 * scrPREF_AudioSettings.instance.Get_IsAudioOn() and stays silent when it returns false, so the
 * player's setting is checked on each call rather than stored here. The first instance through
 * Awake becomes the shared, scene-persistent instance behind the static property. Any later copy
 * destroys its GameObject.
 */
using UnityEngine;

//This script is attached as a component in every _canvasSet__ gameobject
public class scrUNDEAD_GlobalAudioManager : MonoBehaviour
{
    #region Singleton - Static variable

    private static scrUNDEAD_GlobalAudioManager _instance;

    public static scrUNDEAD_GlobalAudioManager instance
    {
        get
        {
            if (_instance == null)
            {
                // The getter only searches when no live instance is held. A destroyed instance
                // compares equal to null under Unity's equality, so the search runs again then.
                _instance = GameObject.FindObjectOfType<scrUNDEAD_GlobalAudioManager>();
            }
            return _instance;
        }
    }

    #endregion

    //----------

    #region GLOBAL UI AUDIO SOURCE

    [Header("GLOBAL UI AUDIO SOURCE")]
    [SerializeField]
    private AudioSource eachUIButtonClick_audioSource;

    [Header("GLOBAL UI AUDIO SOURCE")]
    [SerializeField]
    private AudioSource spellBought_audioSource;

    [Header("GLOBAL UI AUDIO SOURCE")]
    [SerializeField]
    private AudioSource gemsEarned_audioSource;

    #endregion

    #region IN-GAME AUDIO SOURCE

    [Header("IN-GAME AUDIO SOURCE")]
    [SerializeField]
    private AudioSource inGameClickedExposedLetter_audioSource;

    [Header("IN-GAME AUDIO SOURCE")]
    [SerializeField]
    private AudioSource inGameEraser_audioSource;

    [Header("IN-GAME AUDIO SOURCE")]
    [SerializeField]
    private AudioSource inGameWordCorrect_audioSource;

    [Header("IN-GAME AUDIO SOURCE")]
    [SerializeField]
    private AudioSource inGameWordWrong_audioSource;


    [Header("IN-GAME AUDIO SOURCE")]
    [SerializeField]
    private AudioSource inGameStartingRelativeStage_audioSource;

    [Header("IN-GAME AUDIO SOURCE")]
    [SerializeField]
    private AudioSource inGameStartingObserveStage_audioSource;


    [Header("IN-GAME AUDIO SOURCE")]
    [SerializeField]
    private AudioSource inGameStageCompleted_audioSource;

    #endregion

    #region Unity Internal

    private void Awake()
    {
        // Accepting '_instance == this' lets an object the getter found before its Awake ran keep
        // itself instead of being destroyed.
        if (_instance == null || _instance == this)
        {
            _instance = this;

            //-------------

            DontDestroyOnLoad(gameObject);
        }

        else
        {
            // The copy's own audio sources go with it, so sounds play from the persisted
            // instance's sources.
            Destroy(gameObject);
        }
    } //void Awake()

    #endregion

    //---------

    #region Global UI Audio Source public functions

    public void PlaySFX_EachUIButtonClick()
    {
        // AudioSource.Play restarts a clip that is already playing, so rapid clicks cut the
        // previous click sound short rather than layering it. The other play methods behave the
        // same way. The source must be assigned in the inspector or Play throws.
        if (scrPREF_AudioSettings.instance.Get_IsAudioOn())
        { eachUIButtonClick_audioSource.Play(); }
    } //public void PlaySFX_EachUIButtonClick()


    public void PlaySFX_SpellBought()
    {
        if (scrPREF_AudioSettings.instance.Get_IsAudioOn())
        { spellBought_audioSource.Play(); }
    } //public void PlaySFX_SpellBought()

    //-----------------------

    public void PlaySFX_GemsEarned()
    {
        if (scrPREF_AudioSettings.instance.Get_IsAudioOn())
        { gemsEarned_audioSource.Play(); }
    } //public void PlaySFX_GemsEarned()

    #endregion

    #region In-Game Audio Source public functions

    public void PlaySFX_InGameWordCorrect()
    {
        if (scrPREF_AudioSettings.instance.Get_IsAudioOn())
        { inGameWordCorrect_audioSource.Play(); }
    } //public void PlaySFX_InGameWordCorrect()


    public void PlaySFX_InGameEraser()
    {
        if (scrPREF_AudioSettings.instance.Get_IsAudioOn())
        { inGameEraser_audioSource.Play(); }
    } //public void PlaySFX_InGameEraser()

    //-------------

    public void PlaySFX_InGameWordWrong()
    {
        if (scrPREF_AudioSettings.instance.Get_IsAudioOn())
        { inGameWordWrong_audioSource.Play(); }
    } //public void PlaySFX_InGameWordWrong()

    //---------

    public void PlaySFX_InGameClickedExposedLetter()
    {
        if (scrPREF_AudioSettings.instance.Get_IsAudioOn())
        { inGameClickedExposedLetter_audioSource.Play(); }
    } //public void PlaySFX_InGameClickedExposedLetter()


    /// <summary>
    /// The flag picks one of two sources, so one start sound plays per call when audio is on and
    /// none when it is off.
    /// </summary>
    public void PlaySFX_InGameStartingAStage( bool _isRelativeStage )
    {
        if (scrPREF_AudioSettings.instance.Get_IsAudioOn())
        {
            if (_isRelativeStage == true)
            {
                inGameStartingRelativeStage_audioSource.Play(); //This audio source plays sound only if the stage is a relative stage
            }

            else
            {
                inGameStartingObserveStage_audioSource.Play(); //This audio source plays sound only if the stage is an observe stage
            }
        }
    } //public void PlaySFX_InGameStartingAStage( bool _isRelativeStage )


    /// <summary>
    /// Like the others, this plays nothing while audio is off, and a repeat call during playback
    /// restarts the completion sound.
    /// </summary>
    public void PlaySFX_InGameStageCompleted()
    {
        if (scrPREF_AudioSettings.instance.Get_IsAudioOn())
        { inGameStageCompleted_audioSource.Play(); }
    } //public void PlaySFX_InGameStageCompleted()


    #endregion
} //public class scrUNDEAD_GlobalAudioManager : MonoBehaviour
