// The start: Unity is the host and is not here, so this program plays its part for the first scene.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Syravia.MathLib;
using Syravia.Terrain.chunk;
using UnityEngine;

class Program
{
    static void Main()
    {
        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_DATA_PATH")))
            Environment.SetEnvironmentVariable("GAME_DATA_PATH", Path.Combine(Path.GetTempPath(), "game-start"));
        Console.WriteLine("data folder: " + Application.persistentDataPath);

        var start = new GameObject("LDInit");
        start.AddComponent<LDUtil>();
        start.AddComponent<ErrorEye>();
        start.AddComponent<LDInit>();
        Host.Run(10);

        Console.WriteLine("debug level: " + Dbg.debugLevel + ", current order: " + LDGameState.CurrentOrder
            + ", server time fetched: " + LDGameState.hasGetServerTime);
        Console.WriteLine("frames run: " + Time.frameCount + ", game time: " + Time.time.ToString("F2") + " s");

        // the world: opened again on the next start, so the plank placed here is read back then
        Dbg.debugLevel = DEBUGLEVEL.WARNING;
        var terrain = new GameObject("Terrain");
        var worlds = terrain.AddComponent<WorldManager>();
        TerrainLoader.GlobalPersistence = worlds.List().Exists(w => w.name == "start") ? worlds.Load("start")
            : new FSWorldPersistence(new DirectoryInfo(Path.Combine(Application.persistentDataPath, "worlds", "start")), "start");
        var player = new GameObject("Player");
        player.transform.position = new Vector3(8, 60, 8);
        var loader = terrain.AddComponent<TerrainLoader>();
        loader.player = player.transform;
        int loaded = 0, dropped = 0;
        loader.world.ChunkLoadedEvent += (c, priority) => Interlocked.Increment(ref loaded);
        loader.world.ChunkDroppedEvent += c => dropped++;
        Host.Run(1);
        Settle(loader.world);
        int yadj;
        int height = loader.world.GetEnvironment(new Vector3i(8, 0, 8), out yadj).height;
        var above = new Vector3i(8, height + 1, 8);
        Console.WriteLine("world '" + WorldManager.loadedWorldName + "': " + loader.world.ChunkCount + " chunks, " + loaded + " chunk loads; surface "
            + loader.world[8, height, 8].type.name + " at y " + height + ", above it " + loader.world[above].type.name + " with sun " + loader.world[above].light.S);
        loader.world[above] = new Block(BlockTypes.Plank);
        player.transform.position = new Vector3(72, 60, 8);
        Host.Run(1);
        Settle(loader.world);
        Console.WriteLine("placed a plank; player moved 64 east: " + loader.world.ChunkCount + " chunks, " + dropped + " dropped");
        UnityEngine.Object.Destroy(terrain);
        Host.Run(1);
    }

    /// <summary>Waits until the world's worker has done what is queued.</summary>
    static void Settle(IWorld world)
    {
        var done = new ManualResetEventSlim();
        ((PriorityWorld)world).Modify(new Dictionary<Vector3i, Block>(), done.Set);
        done.Wait();
    }
}
