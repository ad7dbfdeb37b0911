using System;
using System.IO;
using System.Linq;
using Example;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The stand-in engine is one static world: tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a cleared engine with its own empty save folder, and plays the game through
/// the example's scenes as a player does.
/// </summary>
public abstract class FreshWorld : IDisposable
{
    protected readonly string saveFolder = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));

    protected FreshWorld()
    {
        Engine.Clear();
        Application.persistentDataPath = saveFolder;
        Scenes.Register();
    }

    public void Dispose()
    {
        Engine.Clear();
        Directory.Delete(saveFolder, true);
    }

    /// <summary>Launches the game (again, after clearing the engine, as a restart does).</summary>
    protected void Launch()
    {
        Engine.Clear();
        Application.persistentDataPath = saveFolder;
        Engine.LoadScene("Start_scene");
        Engine.Run(1f);
    }

    protected static void Tap(string name)
    {
        Assert.True(Engine.Tap(name), "a tap does not reach " + name);
        Engine.Run(1f);
    }

    protected static void Back()
    {
        Engine.PressBack();
        Engine.Run(1f);
    }

    protected static void Wait(float seconds) { Engine.Run(seconds); }

    /// <summary>Taps an exposed letter for each character, in order.</summary>
    protected static void Spell(string letters)
    {
        foreach (char letter in letters) Tap(Engine.Tappable().First(n => n.StartsWith("Letter") && n.EndsWith("_" + letter)));
    }

    /// <summary>Spells what is still missing of the active word.</summary>
    protected static void SpellActiveWord()
    {
        class_StageCharacteristics stage = scrCharacteristicsOfCurrentStage.instance.characteristicsForCurrentStage;
        string word = new[] { stage.word01, stage.word02, stage.word03 }[scrActiveWordManager.instance.Get_IndexOfActiveWord() - 1];
        Spell(word.Substring(scrConstructedWord_LettersManager.instance.Get_LengthOfConstructedWord()));
        Wait(2f);
    }

    /// <summary>Spells the stage's words until the stage-completed canvas offers its buttons.</summary>
    protected static void CompleteStage()
    {
        while (scrInGame_CanvasesManager.instance.isOnlyMainCanvasActive) SpellActiveWord();
        Wait(3f);
    }

    /// <summary>Opens a stage from the start scene, as a player does, and waits out its intro.</summary>
    protected static void PlayStage(int stage)
    {
        Tap("StartButton");
        Tap("LevelButton0" + ((stage - 1) / 40 + 1));
        Tap("Stage" + stage.ToString("000"));
        Wait(3f);
    }

    protected static void SetStagesCompleted(int count) { scrUNDEAD_SAVED_StageProgressionManager.instance.SetSave_AmountOfStagesCompleted(count); }
    protected static string Scene { get { return SceneManager.GetActiveScene().name; } }
    protected static string Text(string name) { return Engine.Find(name).GetComponent<Text>().text; }
    protected static bool Shown(string name) { return Engine.Find(name) is GameObject go && go.activeInHierarchy; }
    protected static bool Logged(string line) { return Engine.log.Contains(line); }
    protected static int Gems { get { return scrUNDEAD_SAVED_GemsManager.instance.Get_CurrentAmmountOfGems(); } }
}
