using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene and its own data folder.</summary>
public abstract class GameTest : IDisposable
{
    protected readonly string dataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Directory.CreateDirectory(dataPath);
        Environment.SetEnvironmentVariable("GAME_DATA_PATH", dataPath);
        Host.Reset();
        Inventory.isPaused = false; // a window a test left open would hold the next test's world
        TerrainLoader.GlobalPersistence = null;
        LDGameState.hasGetServerTime = LDDailyAwards.Valid = false; // nor a server time or VIP another test fetched
    }

    public void Dispose()
    {
        Host.Reset();
        try { Directory.Delete(dataPath, true); } catch (IOException) { }
    }
}
