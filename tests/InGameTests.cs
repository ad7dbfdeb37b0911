using StandIn;
using UnityEngine;
using Xunit;

public class InGameTests : FreshWorld
{
    [Fact]
    public void Job27_BackKeyInGameClosesOverlaysAndIsIgnoredWhileStarting()
    {
        Launch();
        scrUNDEAD_SAVED_StageProgressionManager.instance.SetSave_AmountOfStagesCompleted(20);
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

        Back();
        Assert.True(Shown("CanvasInGameOptions"));
        Back();
        Assert.False(Shown("CanvasInGameOptions"));

        Tap("HelpButton");
        Tap("BuyGemsButton");
        Assert.True(Shown("CanvasBuyGems"));
        Back();
        Assert.True(Shown("CanvasSpendGems"));
        Back();
        Assert.True(scrInGame_CanvasesManager.instance.isOnlyMainCanvasActive);
    }

    [Fact]
    public void Job29_FinishingStage300LeadsToTheEndAndBackToStart()
    {
        Launch();
        scrUNDEAD_SAVED_StageProgressionManager.instance.SetSave_AmountOfStagesCompleted(299);
        PlayStage(300);
        Spell("ΔΕΝΤΡΟ");
        Wait(2f);
        Spell("ΦΥΛΛΟ");
        Wait(2f);
        Spell("ΚΛΑΔΙ");
        Wait(3f);

        Assert.Equal("WholeGameCompleted_scene", Scene);
        Assert.False(Shown("BackToStartSceneButton"));
        Wait(3f);
        Tap("BackToStartSceneButton");
        Assert.Equal("Start_scene", Scene);
    }
}
