/*
 * Checks that the game's saved state outlives a restart. Each test launches, changes saves through
 * the game's managers or by editing their save files, launches again and reads the state back.
 * FreshWorld keeps one save folder for the whole test, so the second Launch clears the engine but
 * reads what the first left behind. Failures show up either as wrong values or as exception lines
 * in Engine.log.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using StandIn;
using Xunit;

public class EverywhereTests : FreshWorld
{
    [Fact]
    public void Job30_ProgressSurvivesARestart()
    {
        Launch();
        DateTime giftTime = new DateTime(2026, 1, 2, 3, 4, 5);
        scrUNDEAD_SAVED_GemsManager.instance.SetSave_AddGems(10);
        scrUNDEAD_SAVED_GemsManager.instance.SetSave_DateTimeOfLastGemsGift(giftTime);
        scrUNDEAD_SAVED_StageBonusesManager.instance.SetSave_ValueInListOfBonusesPerStage(5, TypeOfStageBonus.IS_WORD_02_REVEALED, true, -1);
        scrUNDEAD_SAVED_StageBonusesManager.instance.SetSave_ValueInListOfBonusesPerStage(5, TypeOfStageBonus.AMMOUNT_OF_LETTERS_REVEALED_WORD_01, false, 2);
        scrUNDEAD_SAVED_StageBonusesManager.instance.SetSave_ValueInListOfBonusesPerStage(5, TypeOfStageBonus.ARE_EXTRA_LETTERS_VANISHED_FOR_WORD_03, true, -1);
        SetStagesCompleted(7);
        scrPREF_CurrentStage.instance.SetPREF_INDEX_CURRENT_STAGE(5);
        scrPREF_AudioSettings.instance.SetPREF_IS_AUDIO_ON(false);
        scrUNDEAD_SAVED_UtilityStatistics.instance.SetSave_HasHumanRatedGame(true);
        scrUNDEAD_SAVED_UtilityStatistics.instance.SetSave_HasHumanLikedOnFacebook(true);
        scrUNDEAD_SAVED_UtilityStatistics.instance.SetSave_HasHumanWatchedAtLeastOneRewardedAd(true);
        scrUNDEAD_SAVED_GlobalAdsManager.instance.SetSave_HumanHasDisabledAds(true);

        Launch();
        // A fresh save starts at 100 gems (InGameTests reads "100" at the first stage start), so
        // 100 plus the 10 added gives 110, both in the manager and on the start scene's text.
        Assert.Equal(110, Gems);
        Assert.Equal("110", Text("GemsInBank"));
        Assert.Equal(giftTime, scrUNDEAD_SAVED_GemsManager.instance.Get_DateTimeOfLastGemsGift());
        // Each bonus written above reads back under its word number: WORD_02 revealed as word 2,
        // WORD_01's letter count (2) as word 1, WORD_03's vanished extras as word 3. Word 1 itself
        // was never marked revealed, so it reads false.
        Assert.True(scrUNDEAD_SAVED_StageBonusesManager.instance.Get_IsSpecificWordRevealed(5, 2));
        Assert.False(scrUNDEAD_SAVED_StageBonusesManager.instance.Get_IsSpecificWordRevealed(5, 1));
        Assert.Equal(2, scrUNDEAD_SAVED_StageBonusesManager.instance.Get_AmmountOfLettersRevealedInSpecificWord(5, 1));
        Assert.True(scrUNDEAD_SAVED_StageBonusesManager.instance.Get_AreExtraLettersVanishedForSpecificWord(5, 3));
        Assert.Equal(7, scrUNDEAD_SAVED_StageProgressionManager.instance.Get_AmountOfStagesCompleted_FromPLayerPrefs());
        Assert.Equal(5, scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage());
        Assert.False(scrPREF_AudioSettings.instance.Get_IsAudioOn());
        Assert.True(Shown("AudioOffImage"));
        // Two Launch calls in this test make the play count 2.
        Assert.Equal(2, scrUNDEAD_SAVED_UtilityStatistics.instance.Get_AmmountOfTimesPlayedGame());
        Assert.True(scrUNDEAD_SAVED_UtilityStatistics.instance.Get_HasHumanRatedGame());
        Assert.True(scrUNDEAD_SAVED_UtilityStatistics.instance.Get_HasHumanLikedOnFacebook());
        Assert.True(scrUNDEAD_SAVED_UtilityStatistics.instance.Get_HasHumanWatchedAtLeastOneRewardedAd());
        Assert.True(scrUNDEAD_SAVED_GlobalAdsManager.instance.Get_HasHumanDisabledAds());
    }

    /// <summary>
    /// Reaches a private instance field by its exact name. A wrong name gives null, and the
    /// SetValue or GetValue that follows then throws.
    /// </summary>
    static FieldInfo Field(object owner, string name) { return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic); }

    [Fact]
    public void SavesFromAVersionWithFewerStagesStillLoad()
    {
        Launch();
        // The files as a version with three stages, all completed, left them, and no PlayerPrefs
        scrUNDEAD_SAVED_StageProgressionManager progression = scrUNDEAD_SAVED_StageProgressionManager.instance;
        // Replaces the completion statuses with a three-entry array, so the saved progression file
        // describes only three stages.
        Field(progression, "arrayStageCompletedStatuses").SetValue(progression, new[] { true, true, true });
        progression.Save_StageProgressionData();
        IList bonuses = (IList)Field(scrUNDEAD_SAVED_StageBonusesManager.instance, "listBonusesPerStageClasses").GetValue(scrUNDEAD_SAVED_StageBonusesManager.instance);
        while (bonuses.Count > 3) bonuses.RemoveAt(3);
        scrUNDEAD_SAVED_StageBonusesManager.instance.Save_BonusesPerStageData();
        // Launch sets persistentDataPath, which drops cached PlayerPrefs. With the file deleted,
        // nothing from the first launch's PlayerPrefs can supply the count checked below.
        File.Delete(Path.Combine(saveFolder, "playerprefs.txt"));

        Launch();
        Assert.Equal(3, scrUNDEAD_SAVED_StageProgressionManager.instance.Get_AmountOfStagesCompleted_FromPLayerPrefs());
        // Stage 4 lies past both trimmed arrays. Completing it must extend them, raise the count
        // from 3 to 4, and log no exception.
        PlayStage(4);
        CompleteStage();
        Assert.Equal(4, scrUNDEAD_SAVED_StageProgressionManager.instance.Get_AmountOfStagesCompleted_FromPLayerPrefs());
        Assert.DoesNotContain(Engine.log, line => line.Contains("Exception"));
    }

    [Fact]
    public void SaveFileNamingAnotherTypeIsRefusedByItsBinder()
    {
        Launch();
        string gems = Path.Combine(saveFolder, "gemsData.dat"), utility = Path.Combine(saveFolder, "utilityData.dat");
        // Three moves through a temporary ".old" name swap the two files, since File.Move fails
        // when its destination already exists.
        File.Move(gems, gems + ".old");
        File.Move(utility, gems);
        File.Move(gems + ".old", utility);

        Launch();
        // Each manager's deserialization binder names the class it found and refuses it. The log
        // lines show the gems loader meeting classUtilityData and the utility loader meeting
        // classGemsData.
        Assert.Contains(Engine.log, line => line.StartsWith("SerializationException: Unexpected type in gems data: classUtilityData"));
        Assert.Contains(Engine.log, line => line.StartsWith("SerializationException: Unexpected type in save file: classGemsData"));
    }

    [Fact]
    public void PlayCountRisesOncePerLaunch()
    {
        Launch();
        Assert.Equal(1, scrUNDEAD_SAVED_UtilityStatistics.instance.Get_AmmountOfTimesPlayedGame());
        // Leaving the start scene and returning to it is not a launch, so the count stays 1 until
        // Launch runs again.
        Tap("StartButton");
        Tap("BackToStartSCeneButton");
        Assert.Equal(1, scrUNDEAD_SAVED_UtilityStatistics.instance.Get_AmmountOfTimesPlayedGame());
        Launch();
        Assert.Equal(2, scrUNDEAD_SAVED_UtilityStatistics.instance.Get_AmmountOfTimesPlayedGame());
    }
}
