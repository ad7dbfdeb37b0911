using System;
using System.IO;
using StandIn;
using UnityEngine;
using Xunit;

// The stand-in engine is one static world: tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a cleared engine with its own empty save folder.</summary>
public abstract class FreshWorld : IDisposable
{
    protected readonly string saveFolder = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));

    protected FreshWorld()
    {
        Engine.Clear();
        Application.persistentDataPath = saveFolder;
    }

    public void Dispose()
    {
        Engine.Clear();
        Directory.Delete(saveFolder, true);
    }
}
