/*
 * Plays stages of the game through taps, as a player does, and checks what each screen shows.
 * Covered are spelling right and wrong words, the eraser, switching the active word, buying spells
 * with gems, completing stages, options and back-key handling, ads and the rate prompt. Tests find
 * objects by name through Engine.Find and Engine.Tappable and read saved state from the game's
 * managers. Several helpers call Launch repeatedly within one test. Because the save folder
 * persists across those calls, each call sets the state it depends on, such as stages completed or
 * the rated flag.
 */
using ChartboostSDK;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class InGameTests : FreshWorld
{
    /// <summary>
    /// Channel values on a 0-255 scale divided by 255. They are compared with Color's exact float
    /// ==, so they must match the game's panel colors bit for bit.
    /// </summary>
    static readonly Color red = new Color(221.0f / 255.0f, 023.0f / 255.0f, 023.0f / 255.0f);
    static readonly Color green = new Color(009.0f / 255.0f, 199.0f / 255.0f, 065.0f / 255.0f);

    /// <summary>
    /// Word 1, panel 5 looks up "Word1Panel5Container".
    /// </summary>
    static Color PanelColor(int word, int panel) { return Engine.Find("Word" + word + "Panel" + panel + "Container").GetComponent<Image>().color; }
    /// <summary>
    /// Takes the last character of each tappable "Letter..." name, so "Letter07_Ο" gives 'Ο'. The
    /// characters are then sorted and joined, which keeps duplicates and ignores panel order.
    /// </summary>
    static string ExposedLetters() { return string.Concat(Engine.Tappable().Where(n => n.StartsWith("Letter")).Select(n => n[n.Length - 1]).OrderBy(c => c)); }
    static scrUNDEAD_SAVED_StageBonusesManager Bonuses { get { return scrUNDEAD_SAVED_StageBonusesManager.instance; } }

    [Fact]
    public void Job17_StageStartShowsTheChosenStage()
    {
        Launch();
        Tap("StartButton");
        Tap("LevelButton01");
        Tap("Stage001");
        Assert.True(Logged("play InGameStartingRelativeStage"));
        Assert.True(Shown("CanvasStartingStage"));
        Assert.Equal("ΕΠΙΠΕΔΟ 1", Text("StartingStageIndex"));
        Assert.Equal("ΣΧΕΤΙΚΕΣ", Text("StartingStageType"));
        Assert.Equal("1 - Σχετικές", Text("StageTitle"));
        Assert.Equal("100", Text("InGameGems"));
        // Word 1 starts with its first three letters shown and two empty panels. Five panels are
        // visible and the sixth is hidden, matching a five-letter word.
        Assert.Equal(new[] { "Η", "Λ", "Ι", "", "" }, Enumerable.Range(1, 5).Select(p => Text("Word1Letter" + p)));
        Assert.True(Shown("Word1Panel5Container"));
        Assert.False(Shown("Word1Panel6Container"));
        Assert.False(Shown("Word3Panel6Container"));
        Assert.True(Shown("Word2Panel7Container"));
        Assert.Equal("StageImage1", Engine.Find("SmallImageButton").GetComponent<Image>().sprite.name);
        Assert.True(Shown("RelativeImage"));
        Assert.False(Shown("ObserveImage"));
        Assert.True(Shown("CanvasTutorialStage1"));

        // Together with the 3 seconds PlayStage would wait, 1.5 seconds is enough for the starting
        // canvas to close; here the stage was opened by hand taps.
        Wait(1.5f);
        Assert.False(Shown("CanvasStartingStage"));
        Assert.True(scrInGame_CanvasesManager.instance.isOnlyMainCanvasActive);
        Tap("CloseTutorialCanvas");
        Assert.False(Shown("CanvasTutorialStage1"));
    }

    [Fact]
    public void Job18_SpellingTheRightWordFindsIt()
    {
        Launch();
        PlayStage(1);
        // With ΗΛΙ already shown, typing Ο then Σ completes ΗΛΙΟΣ.
        Spell("ΟΣ");
        Assert.Equal("Σ", Text("Word1Letter5"));
        Assert.True(Logged("play InGameWordCorrect"));
        Assert.Contains("animTrigger_HumanFoundWord01", Engine.Find("InGameAnimator").GetComponent<Animator>().triggers);
        Assert.True(Bonuses.Get_IsSpecificWordRevealed(1, 1));
        // The switch to word 2 happens after a delay, hence the wait before checking the active
        // images.
        Wait(1f);
        Assert.True(Shown("Word2ActiveImage"));
        Assert.False(Shown("Word1Button"));
        Assert.False(Shown("Word1ActiveImage"));
        Assert.Equal(green, PanelColor(1, 5));
    }

    [Fact]
    public void Job19_WrongWordTurnsPanelsRedAndLocksTheLetters()
    {
        Launch();
        PlayStage(1);
        // The right letters in the wrong order fill panels 4 and 5. Both turn red, while revealed
        // panel 1 stays green and the word is not counted.
        Spell("ΣΟ");
        Assert.True(Logged("play InGameWordWrong"));
        Assert.Equal(red, PanelColor(1, 4));
        Assert.Equal(red, PanelColor(1, 5));
        Assert.Equal(green, PanelColor(1, 1));
        Assert.False(Bonuses.Get_IsSpecificWordRevealed(1, 1));

        // After a wrong word, tapping a letter does nothing and it stays tappable. Once the eraser
        // frees one panel, the same tap uses the letter up.
        Tap("Letter01_Ν");
        Assert.Contains("Letter01_Ν", Engine.Tappable());
        Tap("EraserButton");
        Tap("Letter01_Ν");
        Assert.DoesNotContain("Letter01_Ν", Engine.Tappable());
    }

    [Fact]
    public void Job20_EraserRemovesTheLastTypedLetterButNeverARevealedOne()
    {
        Launch();
        PlayStage(1);
        Spell("Ο");
        // A typed letter leaves the tappable set until erased.
        Assert.DoesNotContain("Letter07_Ο", Engine.Tappable());
        Tap("EraserButton");
        Assert.True(Logged("play InGameEraser"));
        Assert.Equal("", Text("Word1Letter4"));
        Assert.Contains("Letter07_Ο", Engine.Tappable());
        // A second erase finds no typed letter left. The revealed "Ι" on panel 3 must survive it.
        Tap("EraserButton");
        Assert.Equal("Ι", Text("Word1Letter3"));
        Spell("ΟΣ");
        Assert.True(Bonuses.Get_IsSpecificWordRevealed(1, 1));
    }

    [Fact]
    public void Job21_WordButtonsMakeAnotherWordActive()
    {
        Launch();
        PlayStage(1);
        Tap("Word3Button");
        Assert.True(Shown("Word3ActiveImage"));
        Assert.False(Shown("Word1ActiveImage"));
        Assert.True(Shown("Word1Button"));
        Assert.True(Shown("Word2Button"));
        Assert.Equal(3, scrActiveWordManager.instance.Get_IndexOfActiveWord());
        // Word 3 is ΑΜΜΟΣ and its first letter is already shown, so ΜΜΟΣ finishes it.
        Spell("ΜΜΟΣ");
        Assert.True(Bonuses.Get_IsSpecificWordRevealed(1, 3));
    }

    [Fact]
    public void Job22_SpellsRevealALetterHideExtrasAndRevealTheWord()
    {
        Launch();
        PlayStage(1);
        Tap("HelpButton");
        Tap("HumanBought_RevealLetter");
        Assert.True(Logged("play SpellBought"));
        // Costs traced from 100 gems: each letter reveal costs 10 (90, then 80), hiding extras
        // costs 20 (60), and revealing the word costs 40 (20).
        Assert.Equal(90, Gems);
        Assert.Equal("Ο", Text("Word1Letter4"));
        // Three letters shown at the start plus the one bought makes 4.
        Assert.Equal(4, Bonuses.Get_AmmountOfLettersRevealedInSpecificWord(1, 1));
        Assert.True(scrInGame_CanvasesManager.instance.isOnlyMainCanvasActive);
        Tap("HelpButton");
        // The second bought letter fills word 1's fifth and last panel. That reveals the word, and
        // after the wait word 2 becomes active.
        Tap("HumanBought_RevealLetter");
        Wait(1f);
        Assert.Equal(80, Gems);
        Assert.True(Bonuses.Get_IsSpecificWordRevealed(1, 1));
        Assert.Equal(2, scrActiveWordManager.instance.Get_IndexOfActiveWord());

        Tap("HelpButton");
        Tap("HumanBought_HideExtraLetters");
        Assert.Equal(60, Gems);
        Assert.True(Bonuses.Get_AreExtraLettersVanishedForSpecificWord(1, 2));
        Tap("HelpButton");
        Tap("HumanBought_RevealActiveWord");
        Wait(1f);
        Assert.Equal(20, Gems);
        Assert.True(Bonuses.Get_IsSpecificWordRevealed(1, 2));
        Assert.Equal("20", Text("InGameGems"));
    }

    [Fact]
    public void Job23_ThirdWordCompletesTheStageThenNextOrQuit()
    {
        Launch();
        PlayStage(1);
        Tap("CloseTutorialCanvas");
        CompleteStage();
        Assert.True(scrInGame_CanvasesManager.instance.isStageCompletedCanvasActive);
        Assert.False(scrInGame_CanvasesManager.instance.isLoadingSceneCanvasActive);
        // Completing stage 1 pays 10 gems: 100 becomes 110. Stage 2 below raises it to 120.
        Assert.Equal(1, scrUNDEAD_SAVED_StageProgressionManager.instance.Get_AmountOfStagesCompleted_FromPLayerPrefs());
        Assert.Equal("ΤΕΛΟΣ ΕΠΙΠΕΔΟΥ 1", Text("StageHasBeenCompleted"));
        Assert.Equal("Οι τρεις λέξεις ήταν\nΗΛΙΟΣ, ΘΑΛΑΣΣΑ, ΑΜΜΟΣ", Text("ThreeWordsFound"));
        Assert.Equal("110", Text("StageCompletedGemsInBank"));
        Assert.Equal(110, Gems);
        Assert.True(Logged("play InGameStageCompleted"));
        Tap("GoToNextStage");
        Assert.Equal("InGame_scene", Scene);
        Assert.Equal("2 - Παρατήρηση", Text("StageTitle"));

        // GoToNextStage skips PlayStage, so its 3-second intro wait is done here.
        Wait(3f);
        CompleteStage();
        Tap("QuitGameButton");
        Assert.Equal("Start_scene", Scene);
        Assert.Equal("120", Text("GemsInBank"));
    }

    [Fact]
    public void Job24_CompletedStageOpenedAgainShowsItsPanelsAndWords()
    {
        Launch();
        PlayStage(1);
        CompleteStage();
        Tap("QuitGameButton");
        // Reopening a completed stage shows every word spelled out and leaves no letter to tap.
        PlayStage(1);
        Assert.True(Shown("CompletedStageUpperPanel"));
        Assert.True(Shown("CompletedStageLowerPanel"));
        Assert.Equal("ΕΠΙΠΕΔΟ 1 - Σχετικές", Text("CompletedStageTitle"));
        Assert.Equal("ΘΑΛΑΣΣΑ", string.Concat(Enumerable.Range(1, 7).Select(p => Text("Word2Letter" + p))));
        Assert.Equal("ΑΜΜΟΣ", string.Concat(Enumerable.Range(1, 5).Select(p => Text("Word3Letter" + p))));
        Assert.True(scrInGame_CanvasesManager.instance.isOnlyMainCanvasActive);
        Assert.Equal("", ExposedLetters());
    }

    [Fact]
    public void Job25_SmallStageImageOpensTheBigOneWhichCloses()
    {
        Launch();
        PlayStage(1);
        Assert.False(Shown("BigImagePanel"));
        Tap("SmallImageButton");
        Assert.True(Shown("BigImagePanel"));
        Assert.Equal("StageImage1", Engine.Find("BigImageButton").GetComponent<Image>().sprite.name);
        Tap("BigImageButton");
        Assert.False(Shown("BigImagePanel"));
    }

    [Fact]
    public void Job26_OptionsResumeHelpBuyGemsAndBackToStageChoosing()
    {
        Launch();
        PlayStage(1);
        Tap("OpenInGameOptionsButton");
        Assert.True(Shown("CanvasInGameOptions"));
        Tap("ResumeGame");
        Assert.True(scrInGame_CanvasesManager.instance.isOnlyMainCanvasActive);

        Tap("HelpButton");
        Assert.True(Shown("CanvasSpendGems"));
        Tap("BuyGemsButton");
        Assert.True(Shown("CanvasBuyGems"));
        Tap("CloseBuyGemsCanvas");
        Assert.True(Shown("CanvasSpendGems"));
        Tap("CloseSpendGems");
        Assert.True(scrInGame_CanvasesManager.instance.isOnlyMainCanvasActive);

        Tap("OpenInGameOptionsButton");
        Tap("GoToStageChoosingSceneButton");
        Assert.Equal("StageChoosing_scene", Scene);
    }
    [Fact]
    public void Job27_BackKeyInGameClosesOverlaysAndIsIgnoredWhileStarting()
    {
        Launch();
        SetStagesCompleted(20);
        // Back while the starting canvas is up is ignored. After the intro, the rate prompt
        // appears and the first Back closes it.
        Random.InitState(14);                     // the rate prompt's draw falls under its chance
        Tap("StartButton");
        Tap("LevelButton01");
        Tap("Stage021");

        Back();
        Assert.True(Shown("CanvasStartingStage"));
        Wait(2f);
        Assert.True(Shown("CanvasRateGame"));
        Back();
        Assert.False(Shown("CanvasRateGame"));
        Assert.True(scrInGame_CanvasesManager.instance.isOnlyMainCanvasActive);

        // Back opens the options canvas when only the main canvas is up, and closes it when
        // pressed again.
        Back();
        Assert.True(Shown("CanvasInGameOptions"));
        Back();
        Assert.False(Shown("CanvasInGameOptions"));

        Tap("HelpButton");
        Tap("BuyGemsButton");
        Assert.True(Shown("CanvasBuyGems"));
        // Back from the buy-gems canvas returns to the spend-gems canvas, and a second Back
        // returns to the main canvas.
        Back();
        Assert.True(Shown("CanvasSpendGems"));
        Back();
        Assert.True(scrInGame_CanvasesManager.instance.isOnlyMainCanvasActive);
    }

    [Fact]
    public void Job28_DebugButtonsShowUnityAdsWhenReady()
    {
        Launch();
        PlayStage(1);
        Tap("UnitySimpleButton");
        Assert.True(Logged("Unity ad shown"));
        Tap("UnityRewardedButton");
        Assert.True(Logged("Unity ad shown: rewardedVideo"));
        // Across the two taps the gems go from 100 to 120.
        Assert.Equal(120, Gems);
        Assert.Equal("120", Text("InGameGems"));

        // With ads marked not ready, neither button logs an ad and the gems stay at 120. Clearing
        // the log first makes the check see only these taps.
        Advertisement.TestSetReady(false);
        Engine.log.Clear();
        Tap("UnitySimpleButton");
        Tap("UnityRewardedButton");
        Assert.DoesNotContain(Engine.log, line => line.StartsWith("Unity ad shown"));
        Assert.Equal(120, Gems);
    }

    [Fact]
    public void Job29_FinishingStage300LeadsToTheEndAndBackToStart()
    {
        Launch();
        // Completing 299 stages unlocks stage 300. PlayStage taps LevelButton0 + ((300 - 1) / 40 +
        // 1) = "LevelButton08", then "Stage300".
        SetStagesCompleted(299);
        PlayStage(300);
        Spell("ΔΕΝΤΡΟ");
        Wait(2f);
        Spell("ΦΥΛΛΟ");
        Wait(2f);
        Spell("ΚΛΑΔΙ");
        Wait(3f);

        Assert.Equal("WholeGameCompleted_scene", Scene);
        // The way back to the start scene is hidden at first and appears after the 3-second wait.
        Assert.False(Shown("BackToStartSceneButton"));
        Wait(3f);
        Tap("BackToStartSceneButton");
        Assert.Equal("Start_scene", Scene);
    }

    /// <summary>Completes the stage, after the given setup, and returns the ad lines it logged.</summary>
    string[] AdsAfterCompleting(int stage, System.Action setup = null)
    {
        // Setup runs before the completed count is set, so it cannot alter that count. The log is
        // cleared after the stage opens, so only ad lines from completing it are returned.
        Launch();
        setup?.Invoke();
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
        // Traced: stage 20 shows nothing, since ads start at 24. Stages 24 and 32, multiples of 8,
        // show the offer wall. Stage 25 shows nothing. Stage 28, a multiple of 4 but not 8, shows
        // the Chartboost interstitial. At 36, with the cached interstitial already shown in setup,
        // the offer wall is logged. With ads disabled, 40 shows nothing.
        string[] offerWall = { "StartApp ad shown: OFFERWALL" };
        Assert.Empty(AdsAfterCompleting(20));
        Assert.Equal(offerWall, AdsAfterCompleting(24));
        Assert.Empty(AdsAfterCompleting(25));
        Assert.Equal(new[] { "Chartboost interstitial shown: Default" }, AdsAfterCompleting(28));
        Assert.Equal(offerWall, AdsAfterCompleting(32));
        // with the cached interstitial used up
        Assert.Equal(offerWall, AdsAfterCompleting(36, () => Chartboost.showInterstitial(CBLocation.Default)));
        Assert.Empty(AdsAfterCompleting(40, () => scrUNDEAD_SAVED_GlobalAdsManager.instance.SetSave_HumanHasDisabledAds(true)));
    }

    bool RatePromptShows(int stage, int seed, bool rated)
    {
        // The same save folder serves every call, so rated is written each time instead of carried
        // over.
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
        // Stage 20 is not past 20, so the lucky draw alone does not bring the prompt.
        Assert.False(RatePromptShows(20, 14, false));
        Assert.False(RatePromptShows(21, 8, false));    // seed 8 draws 0.91
        // Having rated the game keeps the prompt away whatever the draw.
        Assert.False(RatePromptShows(21, 14, true));
    }

    [Fact]
    public void RevealedAndVanishedLettersStayOffTheExposedPanels()
    {
        Launch();
        PlayStage(1);
        // Word 1's panels start with nine letters, ΕΚΜΝΟΠΡΣΤ. Hiding the extras leaves the missing
        // Ο and Σ. Revealing a letter fills Ο, leaving only Σ.
        Assert.Equal("ΕΚΜΝΟΠΡΣΤ", ExposedLetters());
        Tap("HelpButton");
        Tap("HumanBought_HideExtraLetters");
        Assert.Equal("ΟΣ", ExposedLetters());
        Tap("HelpButton");
        Tap("HumanBought_RevealLetter");
        Assert.Equal("Σ", ExposedLetters());

        // The relaunch shows these bonuses were saved. After switching to word 2, Θ must not be
        // offered among the exposed letters.
        Launch();
        PlayStage(1);
        Assert.Equal("Σ", ExposedLetters());
        Tap("Word2Button");
        Assert.DoesNotContain('Θ', ExposedLetters());
    }
}
