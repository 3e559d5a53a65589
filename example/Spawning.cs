// The start's creatures: in the main world, 1000 east of the origin, the spawner fills the place around the player up to its cap, levels them by distance, and culls them when he flies off.
using System;
using System.Linq;
using Syravia.MathLib;
using Syravia.Terrain.chunk;
using UnityEngine;

partial class Program
{
    static void Spawning()
    {
        Application.LoadLevel("PlayingMobile");
        Host.Step(0.05f);
        Inventory.isPaused = false; // the last scene ended on its death window: this one starts in play
        var terrain = new GameObject("Terrain");
        TerrainLoader.GlobalPersistence = terrain.AddComponent<WorldManager>().Load("start");
        var player = new GameObject("Player") { tag = "Player" };
        player.transform.position = new Vector3(1000, 60, 8);
        var xp = player.AddComponent<Experience>();
        var loader = terrain.AddComponent<TerrainLoader>();
        loader.player = player.transform;
        new GameObject("MasterDatabase").AddComponent<MasterDatabase>().terrain = loader;
        Host.Run(1);
        Settle(loader.world);
        int yadj;
        player.transform.position = new Vector3(1000.5f, loader.world.GetEnvironment(new Vector3i(1000, 0, 8), out yadj).height + 1.9f, 8.5f);
        // the wizard's prefab (an engine asset: a blank placeholder of that name) as the game's is: inactive until spawned, with health, a name label, a behaviour, a level
        var wizard = (GameObject)Resources.Load("MobsPrefabs/Wizard");
        wizard.SetActive(false);
        Creature(wizard);
        wizard.AddComponent<MobLvl>();
        var spawner = new GameObject("MOBManager") { tag = "MOBManager" };
        var mobs = spawner.AddComponent<MOBManagement>();
        mobs.terrainLoader = loader;
        mobs.timeManager = spawner.AddComponent<DayTimeManager>();
        mobs.player = player.transform;
        mobs.summonEffect = Resources.Load<GameObject>("Summon");
        mobs.festivalMobs = new System.Collections.Generic.List<MOBTypes>();
        mobs.mobs = Array.ConvertAll(new MOBManagement.MobSpec[Enum.GetValues(typeof(MOBTypes)).Length], m => new MOBManagement.MobSpec());
        mobs.maxMobs = 6;
        var biomes = spawner.AddComponent<BiomeSpawner>();
        biomes.terrainLoader = loader;
        biomes.player = player.transform;
        biomes.fauna = Array.ConvertAll(new BiomeSpawner.Fauna[Enum.GetValues(typeof(Syravia.Terrain.Biome)).Length],
            f => new BiomeSpawner.Fauna { mobs = new[] { new BiomeSpawner.MobSpec { name = MOBTypes.Wizard, probability = 0.9f } } });
        float begun = Time.time;
        for (int i = 0; i < 6000 && spawner.transform.childCount < mobs.maxMobs; i++) Host.Step(0.05f);
        Host.Run(50);
        Health[] spawned = spawner.GetComponentsInChildren<Health>();
        Console.WriteLine("spawning around the player at " + player.transform.position + ", 1000 from the origin, after " + (Time.time - begun).ToString("F0") + " s: " + spawned.Length + " wizards "
            + string.Join(", ", spawned.Select(w => Vector3.Distance(w.transform.position, player.transform.position).ToString("F0"))) + " units away; "
            + spawner.transform.childCount + " children with the summon effects (cap " + mobs.maxMobs + "); a wizard's label " + spawned[0].nameLabel.text.Replace("\n", " ")
            + " (player level " + (xp.curLvl + 1) + "), health 30 -> " + spawned[0].maxHealth.ToString("F1"));
        player.transform.position += new Vector3(0, 100, 0);
        Host.Run(70);
        Console.WriteLine("the player flew 100 up: " + spawned.Count(w => w == null) + " of " + spawned.Length + " wizards culled within 3.5 s, " + spawner.transform.childCount + " children left");
        UnityEngine.Object.Destroy(terrain);
        Host.Run(1);
    }
}
