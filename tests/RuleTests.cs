using System;
using System.IO;
using System.Linq;
using ChartboostSDK;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RuleTests : FreshWorld
{
    static void SetStagesCompleted(int count) { scrUNDEAD_SAVED_StageProgressionManager.instance.SetSave_AmountOfStagesCompleted(count); }
    static Color Indicator(int level) { return Engine.Find("LevelIndicator0" + level).GetComponent<Image>().color; }
    static string ExposedLetters() { return string.Concat(Engine.Tappable().Where(n => n.StartsWith("Letter")).Select(n => n[n.Length - 1]).OrderBy(c => c)); }

    [Fact]
    public void LevelColourRangesChangeAtEachFortiethStage()
    {
        Launch();
        foreach (var (completed, lastGreen) in new[] { (39, 1), (40, 2), (279, 7), (280, 8) })
        {
            SetStagesCompleted(completed);
            Tap("StartButton");
            Assert.Equal(Color.green, Indicator(lastGreen));
            if (lastGreen < 8) Assert.Equal(Color.red, Indicator(lastGreen + 1));
            if (lastGreen > 1) Assert.Equal(Color.green, Indicator(lastGreen - 1));
            Tap("BackToStartSCeneButton");
        }
    }

    [Fact]
    public void StageButtonsAreCompletedNextOrLocked()
    {
        Launch();
        Tap("StartButton");
        Tap("LevelButton01");
        Assert.True(Engine.Find("Stage001").GetComponent<Button>().interactable);
        Assert.Equal(Color.yellow, Engine.Find("Stage001Text").GetComponent<Text>().color);
        Assert.False(Engine.Find("Stage002").GetComponent<Button>().interactable);
        Tap("BackToLevelChoosingPanel");
        Tap("BackToStartSCeneButton");

        SetStagesCompleted(40);
        Tap("StartButton");
        Tap("LevelButton01");
        Assert.True(Shown("Stage040Image"));
        Tap("BackToLevelChoosingPanel");
        Tap("LevelButton02");
        Assert.False(Shown("Stage041Image"));
        Assert.Equal(Color.yellow, Engine.Find("Stage041Text").GetComponent<Text>().color);
        Assert.Contains("Stage041", Engine.Tappable());
        Assert.DoesNotContain("Stage042", Engine.Tappable());
    }

    /// <summary>Completes the stage and returns the ad lines it logged.</summary>
    string[] AdsAfterCompleting(int stage)
    {
        Launch();
        SetStagesCompleted(stage - 1);
        UnityEngine.Random.InitState(8);          // no rate prompt
        PlayStage(stage);
        Engine.log.Clear();
        CompleteStage();
        return Engine.log.Where(line => line.StartsWith("StartApp") || line.StartsWith("Chartboost")).ToArray();
    }

    [Fact]
    public void AdScheduleStartsAtStage24WithTheOfferWallEvery8thAndAnInterstitialEvery4th()
    {
        Assert.Empty(AdsAfterCompleting(20));
        Assert.Equal(new[] { "StartApp ad shown: OFFERWALL" }, AdsAfterCompleting(24));
        Assert.Empty(AdsAfterCompleting(25));
        Assert.Equal(new[] { "Chartboost interstitial shown: Default" }, AdsAfterCompleting(28));
        Assert.Equal(new[] { "StartApp ad shown: OFFERWALL" }, AdsAfterCompleting(32));

        Launch();
        Chartboost.showInterstitial(CBLocation.Default);   // the cached interstitial is used up
        SetStagesCompleted(35);
        UnityEngine.Random.InitState(8);
        PlayStage(36);
        Engine.log.Clear();
        CompleteStage();
        Assert.Contains("StartApp ad shown: OFFERWALL", Engine.log);

        Launch();
        scrUNDEAD_SAVED_GloablAdsManager.instance.SetSave_HumanHasDisabledAds(true);
        Assert.Empty(AdsAfterCompleting(40));
    }

    [Fact]
    public void GiftIsDueOnlyPast1800Seconds()
    {
        Launch();
        scrUNDEAD_SAVED_GemsManager.instance.SetSave_DateTimeOfLastGemsGift(DateTime.Now.AddSeconds(-1802));
        Wait(1f);
        Assert.DoesNotContain(Engine.VisibleTexts(), t => t.name == "GiftTimeRemaining");

        scrUNDEAD_SAVED_GemsManager.instance.SetSave_DateTimeOfLastGemsGift(DateTime.Now.AddSeconds(-1799));
        Wait(1f);
        Assert.Contains(Engine.VisibleTexts(), t => t.name == "GiftTimeRemaining");
        Assert.Matches("^00:0[01]$", Text("GiftTimeRemaining"));
    }

    bool RatePromptShows(int stage, int seed, bool rated)
    {
        Launch();
        SetStagesCompleted(stage - 1);
        scrUNDEAD_SAVED_UtilityStatistics.instance.SetSave_HasHumanRatedGame(rated);
        UnityEngine.Random.InitState(seed);
        PlayStage(stage);
        return Shown("CanvasRateGame");
    }

    [Fact]
    public void RatePromptNeedsNotRatedPastStage20AndALuckyDraw()
    {
        Assert.True(RatePromptShows(21, 14, false));    // seed 14 draws 0.04, under 0.15
        Assert.False(RatePromptShows(20, 14, false));
        Assert.False(RatePromptShows(21, 8, false));    // seed 8 draws 0.91
        Assert.False(RatePromptShows(21, 14, true));
    }

    [Fact]
    public void RevealedAndVanishedLettersStayOffTheExposedPanels()
    {
        Launch();
        PlayStage(1);
        Assert.Equal("ΕΚΜΝΟΠΡΣΤ", ExposedLetters());
        Tap("HelpButton");
        Tap("HumanBought_HideExtraLetters");
        Assert.Equal("ΟΣ", ExposedLetters());
        Tap("HelpButton");
        Tap("HumanBought_RevealLetter");
        Assert.Equal("Σ", ExposedLetters());

        Launch();
        PlayStage(1);
        Assert.Equal("Σ", ExposedLetters());
        Tap("Word2Button");
        Assert.DoesNotContain('Θ', ExposedLetters());
    }

    [Fact]
    public void SaveFileNamingAnotherTypeIsRefusedByItsBinder()
    {
        Launch();
        string gems = Path.Combine(saveFolder, "gemsData.dat"), utility = Path.Combine(saveFolder, "utilityData.dat");
        File.Move(gems, gems + ".old");
        File.Move(utility, gems);
        File.Move(gems + ".old", utility);

        Launch();
        Assert.Contains(Engine.log, line => line.StartsWith("SerializationException: Unexpected type in gems data: classUtilityData"));
        Assert.Contains(Engine.log, line => line.StartsWith("SerializationException: Unexpected type in save file: classGemsData"));
    }

    [Fact]
    public void PlayCountRisesOncePerLaunch()
    {
        Launch();
        Assert.Equal(1, scrUNDEAD_SAVED_UtilityStatistics.instance.Get_AmmountOfTimesPlayedGame());
        Tap("StartButton");
        Tap("BackToStartSCeneButton");
        Assert.Equal(1, scrUNDEAD_SAVED_UtilityStatistics.instance.Get_AmmountOfTimesPlayedGame());
        Launch();
        Assert.Equal(2, scrUNDEAD_SAVED_UtilityStatistics.instance.Get_AmmountOfTimesPlayedGame());
    }
}
