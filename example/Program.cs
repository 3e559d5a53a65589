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

        // the weather over a minute of frames
        player.tag = "Player";
        var sky = new GameObject("Sky");
        sky.AddComponent<DayTimeManager>();
        var thunder = sky.AddComponent<Thunder>();
        var weather = sky.AddComponent<WeatherController>();
        weather.terrainLoader = loader;
        weather.skyMaterial = new Material();
        weather.weatherSoundSource = new GameObject("Weather sound");
        weather.weatherSoundSource.AddComponent<AudioSource>();
        weather.rain = Effect("Rain"); weather.snow = Effect("Snow"); weather.sand = Effect("Sand");
        weather.leafs = new WeatherController.Leafs { leafsEffect = new GameObject[0] };
        for (int i = 0; i < 3; i++)
        {
            Host.Run(400);
            Console.WriteLine("weather at " + Time.time.ToString("F0") + " s: humidity " + weather.humidity.ToString("F2") + (WeatherController.isWeather ? ", rain" : ", dry") + (thunder.enabled ? ", thunder" : ""));
        }

        // the radar with a bed and a creature; renaming the bed to a bad word
        var settings = new GameObject("Settings");
        settings.AddComponent<GameSettings>();
        var inventory = settings.AddComponent<Inventory>();
        inventory.bedNamePanel = new GameObject("Bed name");
        var camera = new GameObject("Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        new GameObject("HandTools").transform.parent = camera.transform;
        var radar = new GameObject("Radar").AddComponent<Radar>();
        radar.player = player.transform;
        radar.fieldOfViewSprite = new GameObject("Field of view").transform;
        radar.radarRoot = new GameObject("Radar root");
        radar.radarRoot.AddComponent<HandTools>().transform.parent = new GameObject("Radar holder").transform;
        radar.radarThirdView = new GameObject("Radar third view");
        loader.world.AddBed(new Syravia.Terrain.Bed(Vector3i.Floor(player.transform.position) + new Vector3i(4, 0, 0), "Home"));
        var locator = new GameObject("Bed locator").AddComponent<BedLocator>();
        locator.terrain = loader;
        locator.bedDot = Resources.Load<BedPoint>("BedDot");
        locator.spawnDot = Resources.Load<RadarPoint>("SpawnDot");
        locator.inventory = inventory;
        locator.bedName = new GameObject("Bed name label").AddComponent<UILabel>();
        locator.nameInput = new GameObject("Bed name input").AddComponent<UIInput>();
        new GameObject("Goblin").AddComponent<RadarPoint>().transform.position = player.transform.position + new Vector3(0, 0, 6);
        Host.Run(25);
        Console.WriteLine("radar: " + radar.meshFilter.sharedMesh.vertices.Length / 4 + " dots (" + loader.world.GetBeds().Count + " beds, 1 creature)");
        FilterHelper.bwFilter = new StringFilter.BadWordsFilter();
        FilterHelper.bwFilter.AddKey("idiot");
        var bed = loader.world.GetBeds()[loader.world.GetBeds().Count - 1];
        locator.ShowBedName(bed);
        locator.bedName.text = "idiot";
        locator.OnChangeBedName();
        Console.WriteLine("bed renamed to 'idiot': named " + loader.world.GetBeds().Find(b => b.Equals(bed)).name);
        UnityEngine.Object.Destroy(terrain);
        Host.Run(1);
    }

    static WeatherController.WeatherEffect Effect(string name)
    {
        var effect = new GameObject(name);
        effect.AddComponent<ParticleEmitter>();
        effect.SetActive(false);
        return new WeatherController.WeatherEffect { effect = effect };
    }

    /// <summary>Waits until the world's worker has done what is queued.</summary>
    static void Settle(IWorld world)
    {
        var done = new ManualResetEventSlim();
        ((PriorityWorld)world).Modify(new Dictionary<Vector3i, Block>(), done.Set);
        done.Wait();
    }
}
