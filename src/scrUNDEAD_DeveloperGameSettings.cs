using UnityEngine;

/// <summary>
/// Holds fixed game rules. Values are private constants exposed only through getters, so they
/// cannot be changed at runtime.
/// </summary>
public class scrUNDEAD_DeveloperGameSettings : MonoBehaviour
{
    //This script is attached as a component in every _canvasSet__ gameobject

    #region Singleton - Static variable

    private static scrUNDEAD_DeveloperGameSettings _instance;

    /// <summary>
    /// Lazily finds the component if it is read before Awake has run.
    /// </summary>
    public static scrUNDEAD_DeveloperGameSettings instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType<scrUNDEAD_DeveloperGameSettings>();
            }
            return _instance;
        }
    }

    #endregion


    #region Ουσιαστικά Loading

    //Makes it NOT possible for us to set new values, ONLY to read them (that's why the getters are public while the string values are private)
    public string Get_StartSceneStringName()
    { return startScene_StringName; }
    /// <summary>
    /// Must match a scene name in the build settings.
    /// </summary>
    private const string startScene_StringName = "Start_scene";

    public string Get_StageChoosingSceneStringName() 
    { return stageChoosingScene_StringName; }
    private const string stageChoosingScene_StringName = "StageChoosing_scene";

    public string Get_InGamesSceneStringName() 
    { return inGamesScene_StringName; }
    private const string inGamesScene_StringName = "InGame_scene";

    public string Get_WholeGameFinishedStringName()
    { return wholeGameCompletedScene_StringName; }
    private const string wholeGameCompletedScene_StringName = "WholeGameCompleted_scene";

    public string Get_URLofTreisLekseisInGooglePlayStore()
    { return urlOfTreisLekseisInGooglePlayStore; }
    private const string urlOfTreisLekseisInGooglePlayStore = "https://play.google.com/store/apps/details?id=com.PriviNix.TreisLekseis";

    //----------------------------------------------------------------------

    public int Get_TotalAmmountOfStages() 
    { return totalAmmountOfStages; } 
    /// <summary>
    /// Must equal the number of entries the stage list builds, which is 300 across its eight
    /// groups.
    /// </summary>
    private const int totalAmmountOfStages = 300;

    //-----------------------------------------------------------------------

    //Gems
    public int Get_AmmountOfGemsToGiveAtCompletionOfStage(int _indexOfStageCompleted)
    {
        // Stage indexes 0-150 get the first reward and higher indexes get the second. The two
        // rewards are currently equal, so the split only matters if one of them changes.
        if( _indexOfStageCompleted < 151 )
            return ammountOfGemsToGiveAtCompletionOfStage_001_150;

        else
            return ammountOfGemsToGiveAtCompletionOfStage_151_300;
    }

    private const int ammountOfGemsToGiveAtCompletionOfStage_001_150 = 10;
    private const int ammountOfGemsToGiveAtCompletionOfStage_151_300 = 10;

    public int Get_AfterInstallAmmountOfGemsInBank()
    { return afterInstallAmmountOfGemsInBank; }
    private const int afterInstallAmmountOfGemsInBank = 100;

    //RateGameCanvas variables - IMPORTANT NOTICE: It starts appearing from the 21st (20) stage. Always 'Ammount - 1' ELEMENT OF THE LIST IF IT EXISTS DISRIGARD THIS
    public int Get_IndexOfStageAfterWhichRateGameCanvasCouldAppearInGame()
    { return indexOfStageAfterWhichRateGameCanvasCouldAppearInGame; }
    /// <summary>
    /// Stage index 20 is the 21st stage, because indexes start at 0.
    /// </summary>
    private const int indexOfStageAfterWhichRateGameCanvasCouldAppearInGame = 20;

    public float Get_ProbabilityOfShowingRateGameCanvasAtStartOfInGameStage()
    { return probabilityOfShowingRateGameCanvasAtStartOfInGameStage; }
    /// <summary>
    /// Chance per stage start, 0.15 meaning roughly 3 out of every 20 starts.
    /// </summary>
    private const float probabilityOfShowingRateGameCanvasAtStartOfInGameStage = 0.15f; //15 percent

    //AdInterstitials variables

    //Interstitials are showing starting from the SocialIcebergCanvas, which only shows once after the money are collected and is actually an
    //addition to the wholeGameCompleted_scene. Why did I do that only the developer can know (me, of course ;) )
    public int Get_IndexOfStageAfterWhichInterstitialsStartToShow()
    { return indexOfStageAfterWhichInterstitialsStartToShow; }
    /// <summary>
    /// With a gap of 4, interstitials fall on index 24, then 28, 32 and so on, assuming the caller
    /// counts multiples from here.
    /// </summary>
    private const int indexOfStageAfterWhichInterstitialsStartToShow = 24;

    public int Get_AmmountOfStagesBetweenAdInterstitials() 
    { return ammountOfStagesBetweenAdInterstitials; }
    private const int ammountOfStagesBetweenAdInterstitials = 4; //This applies putting 20's stage kai meta anoigei to stageChoosing_scene, to 24o, meta 28o, meta 32o kai ouitw kath'eksis
     
    //--------------------------------------------------------
    //GemGIFT AT STARTSCREEN
    public int Get_AmmountOfGemsToGiveAsGiftAtStartScene()
    { return ammountOfGemsToGiveAsGiftAtStartScene; }
    private const int ammountOfGemsToGiveAsGiftAtStartScene = 10;

    public int Get_SecondsBetweenGemsGift()
    { return secondsBetweenGemsGift; }
    /// <summary>
    /// 1800 seconds is 30 minutes between start-screen gem gifts.
    /// </summary>
    private const int secondsBetweenGemsGift = 1800; //This is half hour in seconds

    //--------------------------------------------------------

    //OTHER GIFTS AND GEMS
    public int Get_GemsToGiveFor_EveryRewardedVideoCompleted()
    { return gemsToGiveFor_EveryRewardedVideoCompleted; }
    private const int gemsToGiveFor_EveryRewardedVideoCompleted = 20;

    public int Get_GemsToGiveFor_PurchasingGems100()
    { return gemsToGiveFor_PurchasingGems100; }
    private const int gemsToGiveFor_PurchasingGems100 = 150;

    public int Get_GemsToGiveFor_PurchasingGems100NoAds()
    { return gemsToGiveFor_PurchasingGems100NoAds; }
    private const int gemsToGiveFor_PurchasingGems100NoAds = 150;

    public int Get_GemsToGiveFor_LikingOnFacebook()
    { return gemsToGiveFor_LikingOnFacebook; }
    private const int gemsToGiveFor_LikingOnFacebook = 50;

    #endregion


    /// <summary>
    /// The first copy survives scene loads and later copies destroy themselves. That keeps
    /// LeanTween from being initialized more than once.
    /// </summary>
    private void Awake()
    {
        if (_instance == null || _instance == this)
        {
            _instance = this;

            //--------------------------

            //For LeanTween
            LeanTween.init(200);

            //-------------

            DontDestroyOnLoad(gameObject);
        }

        else
        {
            // Later copies are destroyed before they can initialize LeanTween again.
            Destroy(gameObject);
        }
    } //void Awake()
    
} //public class scrUNDEAD_DeveloperGameSettings : MonoBehaviour
