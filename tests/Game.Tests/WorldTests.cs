/*
 * Integration tests of the terrain world. They cover chunks streaming and lighting around a moving
 * player, a world saved to disk and reopened through WorldManager with its blocks, beds, chest and
 * data, and a malformed chunk file that loads as Unknown. World changes are applied
 * asynchronously, so each test calls Sync after every change before it asserts anything.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using Syravia.MathLib;
using Syravia.Terrain;
using Syravia.Terrain.chunk;
using Syravia.Terrain.generator;
using UnityEngine;
using Xunit;

public class WorldTests : GameTest
{
    /// <summary>
    /// One-block vertical offset, used to reach the block directly below or above a position.
    /// </summary>
    static readonly Vector3i Up = new Vector3i(0, 1, 0);

    /// <summary>Waits until the world's worker has applied everything queued and streamed around the player.</summary>
    static void Sync(IWorld world)
    {
        // Queues an empty modification whose completion callback sets this event, so the wait ends
        // once work queued earlier has been applied.
        var done = new ManualResetEventSlim();
        ((PriorityWorld)world).Modify(new Dictionary<Vector3i, Block>(), done.Set);
        // The timeout is 120000 ms, two minutes, so a stuck worker fails the test instead of
        // hanging it.
        Assert.True(done.Wait(120000));
    }

    [Fact]
    public void ChunksStreamLightAndDropAroundTheMovingPlayer()
    {
        Dbg.debugLevel = DEBUGLEVEL.ERROR;
        TerrainLoader.GlobalPersistence = new MemoryWorldPersistence("stream");
        var player = new GameObject("Player");
        player.transform.position = new Vector3(10, 48, 10);
        var loader = new GameObject("Terrain").AddComponent<TerrainLoader>();
        loader.player = player.transform;
        IWorld world = loader.getWorld();
        world.SetVisibleRadii(new Vector3i(64, 64, 64), new Vector3i(96, 96, 96));
        var loaded = new List<int>();
        var dropped = new List<Vector3i>();
        // Records the priority each chunk was loaded with, so the relight after the cave edit can
        // be checked for priority 10.
        world.ChunkLoadedEvent += (c, priority) => { lock (loaded) loaded.Add(priority); };
        world.ChunkDroppedEvent += c => dropped.Add(c.Origin);

        Host.Step(0.02f);
        Sync(world);
        // Every counted chunk must have raised the loaded event at least once.
        Assert.True(world.ChunkCount > 0 && loaded.Count >= world.ChunkCount);
        // Full skylight high above the ground at y=100, none at y=10 below the surface.
        Assert.Equal(BlockLight.MAX, world[10, 100, 10].light.S);
        Assert.Equal(0, world[10, 10, 10].light.S);

        var cave = new Vector3i(10, 20, 10);
        // Carves an air block and puts a torch right under it, so the cave cell's red light should
        // read 14.
        world.Modify(new Dictionary<Vector3i, Block> { { cave, new Block(BlockTypes.None) }, { cave - Up, new Block(BlockTypes.Torch) } });
        Sync(world);
        Assert.Equal(14, world[cave].light.R);
        Assert.Contains(10, loaded);
        // Replacing the torch with rock removes the light source, and the red light returns to 0
        // after the sync.
        world[cave - Up] = new Block(BlockTypes.Rock);
        Sync(world);
        Assert.Equal(0, world[cave].light.R);

        // Moving x from 10 to 400 puts the player far past the 96 radius from the origin chunk, so
        // that chunk is dropped and reads as Unknown.
        player.transform.position = new Vector3(400, 48, 10);
        Host.Step(0.02f);
        Sync(world);
        Assert.Contains(Vector3i.Zero, dropped);
        Assert.Equal(BlockTypes.Unknown.id, world[cave].id);
    }

    [Fact]
    public void SavedWorldOpensWithItsBlocksBedsChestAndData()
    {
        Dbg.debugLevel = DEBUGLEVEL.ERROR;
        var created = new FSWorldPersistence(new DirectoryInfo(Path.Combine(dataPath, "worlds", "home")), "home seed");
        created.Mode = WorldMode.Creative;
        var radius = new Vector3i(32, 32, 32);
        var world = new PriorityWorld(new HeightMapGenerator(created.seed), radius, radius, created);
        var at = new Vector3i(5, 10, 5);
        world.InitPlayer(at);
        Sync(world);
        world.Modify(new Dictionary<Vector3i, Block> { { at, new Block(BlockTypes.None) }, { at + Up, new Block(BlockTypes.Bricks, 3) } });
        world.AddBed(new Bed(at, "home"));
        world.SetChestContent(at, new List<LootItem> { new LootItem { name = "Stone", count = 5 } });
        world.SetData(at, new List<LootItem> { new LootItem { name = "Plank", count = 2 } });
        world.SetData(at + Up, new List<string> { "Plank" });
        // The first world is stopped before WorldManager lists and reopens the same folder.
        world.Stop();

        var manager = new GameObject("Terrain").AddComponent<WorldManager>();
        Assert.Equal("home", manager.List().Single().name);
        IWorldPersistence opened = manager.Load("home");
        Assert.Equal(WorldMode.Creative, opened.Mode);
        var again = new PriorityWorld(new HeightMapGenerator(opened.seed), radius, radius, opened);
        again.InitPlayer(at);
        Sync(again);
        Assert.Equal(BlockTypes.None.id, again[at].id);
        // Equality checks the type and the extra value 3, so both must survive the reload.
        Assert.Equal(new Block(BlockTypes.Bricks, 3), again[at + Up]);
        Assert.Equal("home", again.GetBeds().Single().name);
        Assert.Equal(5, again.GetChestContent(at).Single().count);
        Assert.Equal("Plank", ((List<LootItem>)again.GetData(at)).Single().name);
        // A List<string> stored as data fails to read back with SerializationException, whereas
        // the List<LootItem> above round-trips.
        Assert.Throws<SerializationException>(() => again.GetData(at + Up));
        again.Stop();
    }

    [Fact]
    public void ChunkFileWhoseRunsDoNotAddUpLoadsAsUnknown()
    {
        var dir = new DirectoryInfo(Path.Combine(dataPath, "worlds", "broken"));
        var persistence = new FSWorldPersistence(dir, "seed");
        Directory.CreateDirectory(Path.Combine(dir.FullName, "0_0_0"));
        // Hand-writes chunk 1_0_2 inside folder 0_0_0: a ushort 1, a ushort 5, Rock's id and a
        // zero byte, runs that do not add up to a whole chunk.
        using (var writer = new BinaryWriter(File.Create(Path.Combine(dir.FullName, "0_0_0", "1_0_2.chunk"))))
        {
            writer.Write((ushort)1);
            writer.Write((ushort)5);
            writer.Write(BlockTypes.Rock.id);
            writer.Write((byte)0);
        }
        // The first block loads as Unknown instead of Rock, showing the bad file is rejected
        // rather than partly used.
        Assert.Equal(BlockTypes.Unknown.id, persistence.Load(1, 0, 2).iterator().next().id);
    }
}
