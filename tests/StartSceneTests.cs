/*
 * Tests for the start scene: the opening state, overlay canvases, the audio toggle, the gift-gems
 * countdown, rating, cross promotion, the gem shop, the tutorial, the back key, quitting, debug
 * buttons and the move to stage choosing. Calling Launch a second time within a test checks that a
 * setting or flag was saved. Side effects such as sounds, opened URLs and analytics events are
 * checked through lines in Engine.log. Fixed Random seeds put a chance-based draw on a known side
 * of its threshold.
 */
using System;
using System.Reflection;
using Example;
using StandIn;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using Xunit;

public class StartSceneTests : FreshWorld
{
    /// <summary>
    /// None of these six overlays may be shown on a fresh launch.
    /// </summary>
    static readonly string[] overlays = { "CanvasCredits", "CanvasRateGame", "CanvasMoreGames", "CanvasBuyGems", "CanvasLoading", "CanvasTutorialStartScene" };

    [Fact]
    public void Job01_OpeningShowsTheMainCanvasGemsAudioAndGiftCountdown()
    {
        Launch();
        Assert.True(Shown("CanvasMain"));
        Assert.All(overlays, canvas => Assert.False(Shown(canvas)));
        Assert.Equal("100", Text("GemsInBank"));
        Assert.True(Shown("AudioOnImage"));
        Assert.False(Shown("AudioOffImage"));
        // Accepts 30:00 or 29:50 to 29:59, so a few seconds passing between saving the gift time
        // and reading the text does not fail the check.
        Assert.Matches("^(30:00|29:5[0-9])$", Text("GiftTimeRemaining"));

        // A last gift one hour ago makes the gift due. After relaunching, the countdown is gone
        // and the gift-ready trigger is set.
        scrUNDEAD_SAVED_GemsManager.instance.SetSave_DateTimeOfLastGemsGift(DateTime.Now.AddHours(-1));
        Launch();
        Assert.True(Shown("AudioOnImage"));
        Assert.DoesNotContain(Engine.VisibleTexts(), t => t.name == "GiftTimeRemaining");
        Assert.Contains("animTrigger_GiftIsReady", Engine.Find("HumanWantsToCollectGiftGems").GetComponent<Animator>().triggers);
    }

    /// <summary>A script whose Awake reads every persistent manager before their own Awake runs.</summary>
    class EarlyReader : MonoBehaviour
    {
        /// <summary>
        /// Runs when its component is added, before the scene's own objects are built.
        /// </summary>
        void Awake()
        {
            object[] managers =
            {
                scrUNDEAD_DeveloperGameSettings.instance, scrUNDEAD_DeviceSpecificSettings.instance, scrPREF_AudioSettings.instance,
                scrPREF_CurrentStage.instance, scrUNDEAD_GlobalAudioManager.instance, scrUNDEAD_AsynchLoaderManager.instance,
                scrUNDEAD_CharacteristicsPerStage.instance, scrUNDEAD_SAVED_GemsManager.instance, scrUNDEAD_SAVED_StageBonusesManager.instance,
                scrUNDEAD_SAVED_StageProgressionManager.instance, scrUNDEAD_SAVED_UtilityStatistics.instance,
                scrUNDEAD_UnityAnalytics_Manager.instance, scrUNDEAD_SAVED_GlobalAdsManager.instance, scrUNDEAD_IAP_Manager.instance,
            };
            // Fails if any manager instance is still null when read this early.
            Assert.DoesNotContain(null, managers);
        }
    }

    [Fact]
    public void Job01_OpensWhenAScriptReadsTheManagersBeforeTheyWake()
    {
        // Gets the private static BuildStartScene through reflection so the registered scene can
        // wrap it. If the method is not found, GetMethod returns null and CreateDelegate throws.
        Action buildStartScene = (Action)Delegate.CreateDelegate(typeof(Action), typeof(Scenes).GetMethod("BuildStartScene", BindingFlags.Static | BindingFlags.NonPublic));
        // The reader object is created before buildStartScene runs, so its Awake comes first.
        Engine.RegisterScene("Start_scene", () => { new GameObject("EarlyReader").AddComponent<EarlyReader>(); buildStartScene(); });
        Launch();
        Assert.Equal("100", Text("GemsInBank"));
        Assert.Matches("^(30:00|29:5[0-9])$", Text("GiftTimeRemaining"));
        // Playing stage 1 without any logged Exception shows the managers still work after being
        // read early.
        PlayStage(1);
        Assert.Equal("1 - Σχετικές", Text("StageTitle"));
        Assert.DoesNotContain(Engine.log, line => line.Contains("Exception"));
    }

    [Fact]
    public void Job02_AudioButtonFlipsAndSavesTheSetting()
    {
        Launch();
        Tap("AudioOnOffButton");
        Assert.True(Shown("AudioOffImage"));
        // Clears the log so only sounds after the toggle are checked. With audio off, no click
        // sound is logged.
        Engine.log.Clear();
        Tap("CreditsButton");
        Assert.DoesNotContain("play EachUIButtonClick", Engine.log);

        // After relaunching, the saved off setting is restored, and turning audio back on plays
        // the click.
        Launch();
        Assert.False(scrPREF_AudioSettings.instance.Get_IsAudioOn());
        Assert.True(Shown("AudioOffImage"));
        Tap("AudioOnOffButton");
        Assert.True(Shown("AudioOnImage"));
        Assert.True(Logged("play EachUIButtonClick"));
    }

    [Fact]
    public void Job03_GiftGemsAreGivenOnlyWhenDueElseTheShopOpens()
    {
        Launch();
        // On a fresh launch the gift is not due, so tapping it opens the shop and the gems stay at
        // 100.
        Tap("HumanWantsToCollectGiftGems");
        Assert.True(Shown("CanvasBuyGems"));
        Assert.Equal(100, Gems);
        Tap("CloseBuyGemsCanvas");

        scrUNDEAD_SAVED_GemsManager.instance.SetSave_DateTimeOfLastGemsGift(DateTime.Now.AddHours(-1));
        // Waits so the countdown can notice the gift is due before the tap.
        Wait(1f);
        Tap("HumanWantsToCollectGiftGems");
        // The gift adds 10: 100 + 10 = 110.
        Assert.Equal(110, Gems);
        Assert.Equal("110", Text("GemsInBank"));
        Assert.False(Shown("CanvasBuyGems"));
        // Collecting resets the last gift time to now, checked here within 5 seconds.
        Assert.True((DateTime.Now - scrUNDEAD_SAVED_GemsManager.instance.Get_DateTimeOfLastGemsGift()).TotalSeconds < 5);
        Wait(1f);
        // After collecting, the countdown restarts at 30:00 and is visible again.
        Assert.Matches("^(30:00|29:5[0-9])$", Text("GiftTimeRemaining"));
        Assert.Contains(Engine.VisibleTexts(), t => t.name == "GiftTimeRemaining");
    }

    [Fact]
    public void Job04_CreditsOpenAndClose()
    {
        Launch();
        Tap("CreditsButton");
        Assert.True(Shown("CanvasCredits"));
        // While credits are open, the main canvas buttons are not tappable.
        Assert.DoesNotContain("StartButton", Engine.Tappable());
        Tap("CloseCreditsCanvasButton");
        Assert.False(Shown("CanvasCredits"));
        Assert.Contains("StartButton", Engine.Tappable());
    }

    [Fact]
    public void Job05_RatingTheGameSavesTheFlagAndOpensTheStore()
    {
        Launch();
        Tap("RateGameButton");
        Tap("HumanDeclinedRating");
        Assert.False(Shown("CanvasRateGame"));
        Tap("RateGameButton");
        Tap("CloseRateGameCanvas");
        Assert.False(Shown("CanvasRateGame"));
        Tap("RateGameButton");
        Tap("HumanWantsToRate");
        // Only agreeing to rate opens the store link; declining or closing just hides the canvas.
        Assert.Contains(Engine.log, line => line.StartsWith("OpenURL https://play.google.com/store/apps/details?id="));

        Launch();
        // The rated flag survives a relaunch.
        Assert.True(scrUNDEAD_SAVED_UtilityStatistics.instance.Get_HasHumanRatedGame());
    }

    [Fact]
    public void Job05_DecliningTheInGameRatePromptReturnsToTheStage()
    {
        Launch();
        SetStagesCompleted(20);
        UnityEngine.Random.InitState(14);         // the rate prompt's draw falls under its chance
        PlayStage(21);
        Assert.True(Shown("CanvasRateGame"));
        Tap("HumanDeclinedRating");
        Assert.False(Shown("CanvasRateGame"));
        // After declining in-game, the game returns to having only its main canvas active, and the
        // rated flag stays false.
        Assert.True(scrInGame_CanvasesManager.instance.isOnlyMainCanvasActive);
        Assert.False(scrUNDEAD_SAVED_UtilityStatistics.instance.Get_HasHumanRatedGame());
    }

    [Fact]
    public void Job06_MoreGamesAndTheHangingCrossPromotion()
    {
        Launch();
        // On a fresh launch the hanging cross-promotion panel is not shown.
        Assert.False(Shown("HangingAdPanel"));
        Tap("MoreGamesButton");
        Assert.True(Shown("CanvasMoreGames"));
        Tap("CloseMoreGames");
        Assert.False(Shown("CanvasMoreGames"));

        SetStagesCompleted(49);
        UnityEngine.Random.InitState(14);         // the draw falls under the 70 % chance
        Launch();
        Tap("HangingAd");
        Assert.Contains(Engine.log, line => line.StartsWith("OpenURL https://example.org/more-games/"));

        UnityEngine.Random.InitState(12);         // the draw falls over it
        Launch();
        Assert.False(Shown("HangingAdPanel"));
    }

    /// <summary>
    /// Relies on the gift not being due, so tapping the gift opens the shop instead of granting
    /// gems.
    /// </summary>
    static void OpenShop()
    {
        Tap("HumanWantsToCollectGiftGems");
        Assert.True(Shown("CanvasBuyGems"));
    }

    [Fact]
    public void Job07_BuyGemsCanvasRewardsAdsAndPurchases()
    {
        Launch();
        OpenShop();
        Tap("WatchRewardedAdButton");
        // Each rewarded ad adds 20: 100 to 120, then 140.
        Assert.Equal(120, Gems);
        Assert.Equal("+20", Text("GemsBought"));
        Assert.Equal("120", Text("BuyGemsGemsInBank"));
        Tap("CloseGemsHaveBeenBoughtPanel");
        Assert.False(Shown("GemsHaveBeenBoughtPanel"));
        Tap("WatchRewardedAdButton");
        Assert.Equal(140, Gems);
        // The first-rewarded-ad analytics event is logged once, even after two ads.
        Assert.Single(Engine.log, line => line.StartsWith("Analytics event 'Human Watched First Rewarded AD'"));

        // When no ad is ready, an information panel is shown instead of a reward.
        Advertisement.TestSetReady(false);
        Tap("WatchRewardedAdButton");
        Assert.True(Shown("NoRewardedAdsAvailablePanel"));
        Tap("NoRewardedAdsAvailableOKorCloseButtons");
        Assert.False(Shown("NoRewardedAdsAvailablePanel"));

        // While purchases are not paying, neither pack changes the gems or the ads flag.
        Tap("PurchaseGems100Button");
        Tap("PurchaseGems100_NoAds_Button");
        Assert.Equal(140, Gems);
        Assert.False(scrUNDEAD_SAVED_GlobalAdsManager.instance.Get_HasHumanDisabledAds());

        UnityPurchasing.TestSetPaying(true);
        Tap("PurchaseGems100Button");
        // Each pack adds 150: 140 to 290, then 440. Only the no-ads pack sets the ads-disabled
        // flag.
        Assert.Equal(290, Gems);
        Assert.Equal("+150", Text("GemsBought"));
        Assert.False(scrUNDEAD_SAVED_GlobalAdsManager.instance.Get_HasHumanDisabledAds());
        Tap("PurchaseGems100_NoAds_Button");
        Assert.Equal(440, Gems);
        Assert.True(scrUNDEAD_SAVED_GlobalAdsManager.instance.Get_HasHumanDisabledAds());

        Tap("CloseBuyGemsCanvas");
        Assert.False(Shown("CanvasBuyGems"));
        Assert.Contains("StartButton", Engine.Tappable());
    }

    [Fact]
    public void Job07_LikingOnFacebookGivesGemsOnce()
    {
        Launch();
        OpenShop();
        Tap("LikeOnFacebookButton");
        Tap("LikeOnFacebookButtonNO");
        Assert.False(Shown("LikeOnFacebookQuestionPanel"));
        Tap("LikeOnFacebookButton");
        Tap("CloseLikeOnFacebookButton");
        Assert.False(Shown("LikeOnFacebookQuestionPanel"));
        // Saying no or closing the question gives no gems.
        Assert.Equal(100, Gems);

        Tap("LikeOnFacebookButton");
        Tap("LikeOnFacebookButtonYES");
        // Agreeing adds 50 (100 to 150), opens the Facebook page and removes the button. It stays
        // removed after a relaunch.
        Assert.Equal(150, Gems);
        Assert.Contains(Engine.log, line => line.StartsWith("OpenURL https://www.facebook.com/"));
        Assert.DoesNotContain("LikeOnFacebookButton", Engine.Tappable());

        Launch();
        OpenShop();
        Assert.DoesNotContain("LikeOnFacebookButton", Engine.Tappable());
    }

    [Fact]
    public void Job08_TutorialCanvasOpensAndCloses()
    {
        Launch();
        Tap("ShowTutorialStartScene");
        Assert.True(Shown("CanvasTutorialStartScene"));
        Tap("CloseTutorialStartSceneCanvas");
        Assert.False(Shown("CanvasTutorialStartScene"));
        Assert.Contains("StartButton", Engine.Tappable());
    }

    [Fact]
    public void Job09_BackKeyClosesOverlaysThenQuits()
    {
        Launch();
        // For each overlay, Back closes it without quitting. Only a Back from the bare main canvas
        // requests quit.
        foreach (var (button, canvas) in new[] { ("CreditsButton", "CanvasCredits"), ("RateGameButton", "CanvasRateGame"), ("HumanWantsToCollectGiftGems", "CanvasBuyGems") })
        {
            Tap(button);
            Assert.True(Shown(canvas));
            Back();
            Assert.False(Shown(canvas));
            Assert.False(Engine.quitRequested);
        }
        Back();
        Assert.True(Engine.quitRequested);
    }

    [Fact]
    public void Job10_QuitButtonEndsTheGame()
    {
        Launch();
        Tap("QuitButton");
        Assert.True(Engine.quitRequested);
    }

    [Fact]
    public void Job11_DebugButtonsShowTheOfferWallAndAnInterstitial()
    {
        Launch();
        Tap("DebugButton");
        Assert.True(Logged("StartApp ad shown: OFFERWALL"));
        Tap("ChartboostInterstitial");
        Assert.True(Logged("Chartboost interstitial shown: Default"));
    }

    [Fact]
    public void Job12_StartButtonShowsLoadingThenStageChoosing()
    {
        Launch();
        // Engine.Tap returns true here, meaning the tap reached the button.
        Assert.True(Engine.Tap("StartButton"));
        Assert.True(Shown("CanvasLoading"));
        // The loading canvas shows first, and after a one-second wait the stage-choosing scene is
        // active.
        Wait(1f);
        Assert.Equal("StageChoosing_scene", Scene);
        Assert.True(Shown("LevelChoosingPanel"));
    }

    [Fact]
    public void GiftIsDueOnlyPast1800Seconds()
    {
        Launch();
        // 1802 seconds is past the 1800-second wait, so the countdown is hidden.
        scrUNDEAD_SAVED_GemsManager.instance.SetSave_DateTimeOfLastGemsGift(DateTime.Now.AddSeconds(-1802));
        Wait(1f);
        Assert.DoesNotContain(Engine.VisibleTexts(), t => t.name == "GiftTimeRemaining");

        // At 1799 seconds, 1 second remains. After the one-second wait, 00:00 or 00:01 is
        // accepted.
        scrUNDEAD_SAVED_GemsManager.instance.SetSave_DateTimeOfLastGemsGift(DateTime.Now.AddSeconds(-1799));
        Wait(1f);
        Assert.Contains(Engine.VisibleTexts(), t => t.name == "GiftTimeRemaining");
        Assert.Matches("^00:0[01]$", Text("GiftTimeRemaining"));

        // The clock put back an hour: the wait counts its hours in the minutes
        scrUNDEAD_SAVED_GemsManager.instance.SetSave_DateTimeOfLastGemsGift(DateTime.Now.AddHours(1));
        // A last gift one hour ahead leaves 3600 + 1800 = 5400 seconds, shown as 90:00 rather than
        // wrapped into hours.
        Wait(1f);
        Assert.Matches("^(90:00|89:5[0-9])$", Text("GiftTimeRemaining"));
    }
}
