/*
 * Tests for the stage-choosing scene. Each test launches the game, may set how many stages count
 * as completed, then taps StartButton to reach the level panel. It then checks indicator colours
 * and scales, stage-button states and scene changes. The three helpers build object names from a
 * level or stage number and read one component each.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StageChoosingTests : FreshWorld
{
    /// <summary>
    /// Prepends "0" to the level, so level 8 gives "LevelIndicator08"; the tests only pass levels 1
    /// to 8.
    /// </summary>
    static Color Indicator(int level) { return Engine.Find("LevelIndicator0" + level).GetComponent<Image>().color; }
    static Vector3 Scale(string name) { return Engine.Find(name).transform.localScale; }
    /// <summary>
    /// The "000" format pads to three digits, so stage 4 gives "Stage004".
    /// </summary>
    static Button StageButton(int stage) { return Engine.Find("Stage" + stage.ToString("000")).GetComponent<Button>(); }

    [Fact]
    public void Job13_LevelButtonsShowProgressUpToTheCurrentRange()
    {
        Launch();
        SetStagesCompleted(45);
        Tap("StartButton");
        // With 45 completed, levels 1 and 2 are green and levels 3 to 8 are red, since 45 falls in
        // the range that starts at stage 40.
        Assert.Equal(Color.green, Indicator(1));
        Assert.Equal(Color.green, Indicator(2));
        Assert.Equal(Color.red, Indicator(3));
        Assert.Equal(Color.red, Indicator(8));
        // The indicator of the current range (level 2) is scaled away from one, while a finished
        // range (level 1) stays at scale one.
        Assert.NotEqual(Vector3.one.x, Scale("LevelIndicator02").x);
        Assert.Equal(Vector3.one.x, Scale("LevelIndicator01").x);
        // All eight level buttons are tappable, whatever the progress.
        Assert.Equal(8, Engine.Tappable().FindAll(n => n.StartsWith("LevelButton")).Count);
    }

    [Fact]
    public void Job14_LevelButtonOpensItsStagePanelAndBack()
    {
        Launch();
        SetStagesCompleted(3);
        Tap("StartButton");
        Tap("LevelButton01");
        Assert.True(Shown("StageChoosingPanel01"));
        Assert.False(Shown("LevelChoosingPanel"));
        Assert.True(Shown("Stage003Image"));
        // A completed stage gets an outline whose x distance is three times Vector2.one.x.
        Assert.Equal(3 * Vector2.one.x, Engine.Find("Stage003Text").GetComponent<Outline>().effectDistance.x);
        // Stage 4 is the next one after 3 completed. It has no image, yellow text, is interactable
        // and is scaled. Stage 5 after it stays locked.
        Assert.False(Shown("Stage004Image"));
        Assert.Equal(Color.yellow, Engine.Find("Stage004Text").GetComponent<Text>().color);
        Assert.True(StageButton(4).interactable);
        Assert.NotEqual(1f, Scale("Stage004").x);
        Assert.False(StageButton(5).interactable);

        Tap("BackToLevelChoosingPanel");
        Assert.True(Shown("LevelChoosingPanel"));
        Assert.False(Shown("StageChoosingPanel01"));
    }

    [Fact]
    public void Job15_UnlockedStageLoadsItLockedOneDoesNothing()
    {
        Launch();
        Tap("StartButton");
        Tap("LevelButton01");
        // With nothing completed, stage 2 is locked, so tapping it leaves the scene unchanged.
        Tap("Stage002");
        Assert.Equal("StageChoosing_scene", Scene);
        Tap("Stage001");
        Assert.Equal("InGame_scene", Scene);
        // Loading a stage records its number as the current stage.
        Assert.Equal(1, scrPREF_CurrentStage.instance.Get_IndexOfCurrentStage());
    }

    [Fact]
    public void Job16_BackToTheStartScene()
    {
        Launch();
        Tap("StartButton");
        Tap("BackToStartSCeneButton");
        Assert.Equal("Start_scene", Scene);
        Assert.True(Shown("CanvasMain"));
    }

    [Fact]
    public void LevelColourRangesChangeAtEachFortiethStage()
    {
        Launch();
        // Each pair is a completed count and the highest green level, all consistent with
        // completed / 40 + 1. For example, 39 gives 0 + 1 = 1 and 280 gives 7 + 1 = 8.
        foreach (var (completed, lastGreen) in new[] { (39, 1), (40, 2), (279, 7), (280, 8) })
        {
            SetStagesCompleted(completed);
            Tap("StartButton");
            Assert.Equal(Color.green, Indicator(lastGreen));
            // These two checks test both sides of the boundary. They are skipped where level 9 or
            // level 0 would be needed.
            if (lastGreen < 8) Assert.Equal(Color.red, Indicator(lastGreen + 1));
            if (lastGreen > 1) Assert.Equal(Color.green, Indicator(lastGreen - 1));
            // Returns to the start scene so the next pair's StartButton tap rebuilds the level
            // panel.
            Tap("BackToStartSCeneButton");
        }
    }

    [Fact]
    public void StageButtonsAreCompletedNextOrLocked()
    {
        Launch();
        Tap("StartButton");
        Tap("LevelButton01");
        // With no progress, stage 1 is the next stage: interactable with yellow text. Stage 2 is
        // locked.
        Assert.True(Engine.Find("Stage001").GetComponent<Button>().interactable);
        Assert.Equal(Color.yellow, Engine.Find("Stage001Text").GetComponent<Text>().color);
        Assert.False(Engine.Find("Stage002").GetComponent<Button>().interactable);
        Tap("BackToLevelChoosingPanel");
        Tap("BackToStartSCeneButton");

        SetStagesCompleted(40);
        Tap("StartButton");
        Tap("LevelButton01");
        // With 40 completed, the last stage of level 1 shows its completed image.
        Assert.True(Shown("Stage040Image"));
        Tap("BackToLevelChoosingPanel");
        Tap("LevelButton02");
        // Stage 41 opens level 2 as the next stage: no image, yellow text and tappable. Stage 42
        // is not tappable.
        Assert.False(Shown("Stage041Image"));
        Assert.Equal(Color.yellow, Engine.Find("Stage041Text").GetComponent<Text>().color);
        Assert.Contains("Stage041", Engine.Tappable());
        Assert.DoesNotContain("Stage042", Engine.Tappable());
    }
}
