using System.Collections.Generic;
using UnityEngine;

// Unity Analytics
using UnityEngine.Analytics;


/// <summary>
/// Sends two named Unity Analytics custom events, each with a small dictionary of parameters. One
/// instance survives scene loads and later copies destroy themselves in Awake. The
/// first-rewarded-ad event reads its values from the current-stage and gems singletons, while the
/// spell event takes every value from its caller.
/// </summary>
public class scrUNDEAD_UnityAnalytics_Manager : MonoBehaviour {

    #region --  Singleton --

    private static scrUNDEAD_UnityAnalytics_Manager _instance;

    /// <summary>
    /// Returns null when no instance is registered and none is found in the scene.
    /// </summary>
    public static scrUNDEAD_UnityAnalytics_Manager instance {
        get {
            if ( _instance == null ) {
                _instance = GameObject.FindObjectOfType<scrUNDEAD_UnityAnalytics_Manager>();

            } // if

            return _instance;

        } // get


    } // Get Set Instance


    private void Awake () {
        if ( _instance == null || _instance == this ) {
            _instance = this;

            DontDestroyOnLoad( this.gameObject );

        } else {
            Destroy( this.gameObject );
        } // if - else
    } // Awake
    #endregion

    /// <summary>
    /// Event names are constants, so each event reports under one fixed name.
    /// </summary>
    private const string HumanWatchedFirstRewardedAd_stringName = "Human Watched First Rewarded AD";

    private const string HumanUsedASpell_stringName = "Human Used A Spell";



    public void TriggerCustomEvent_HumanSawFirstRewardedAd () {
        // Values are read when the method runs, so the event records the stage index and gem total
        // at that moment.
        Dictionary<string , object> parameters = new Dictionary<string , object>
              {
          { "CURRENT STAGE INDEX" , scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage() },
          { "TOTAL AMMOUNT OF GEMS" , scrUNDEAD_SAVED_GemsManager.instance.Get_CurrentAmmountOfGems() }

        };

        Analytics.CustomEvent( HumanWatchedFirstRewardedAd_stringName , parameters );

    } // TriggerCustomEvent_HumanSawFirstRewardedAd

    /// <summary>
    /// Nothing is looked up here; the stage index, word index and spell name are passed through
    /// unchanged.
    /// </summary>
    public void TriggerCustomEvent_HumanUsedASpell ( int _indexOfCurrentStage, int _indexOfWord, string _nameOfSpell ) {
        Dictionary<string , object> parameters = new Dictionary<string , object>
              {
          { "CURRENT STAGE INDEX" , _indexOfCurrentStage },
          { "ACTIVE WORD INDEX" , _indexOfWord },
          { "NAME OF SPELL" , _nameOfSpell }

        };

        Analytics.CustomEvent( HumanUsedASpell_stringName , parameters );

    } // TriggerCustomEvent_HumanUsedASpell


} // scrUNDEAD_UnityAnalytics_Manager
