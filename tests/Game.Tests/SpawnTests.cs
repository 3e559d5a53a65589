/*
 * Sets up a player, a terrain loader with a FakeWorld and a MOBManager holding both MOBManagement
 * and BiomeSpawner, with Wizard as the only fauna. It then runs the host and checks that spawned
 * wizards stay near the player and respect the cap. Moving the player far away afterwards must get
 * every wizard destroyed.
 */
using Syravia.Terrain.chunk;
using UnityEngine;
using Xunit;

public class SpawnTests : GameTest
{
    [Fact]
    public void CreaturesSpawnAroundThePlayerUpToTheCapAndFarOnesAreCulled()
    {
        // The world lives in memory and runs in survival mode.
        TerrainLoader.GlobalPersistence = new MemoryWorldPersistence("spawn") { Mode = WorldMode.Survival };
        var player = new GameObject("Player") { tag = "Player" };
        player.transform.position = new Vector3(200, 1, 200);
        var loader = new GameObject("Terrain").AddComponent<TerrainLoader>();
        loader.player = player.transform;
        // The loader's own world is stopped before FakeWorld replaces it.
        loader.world.Stop();
        loader.world = new FakeWorld();
        ((GameObject)Resources.Load("MobsPrefabs/Wizard")).AddComponent<Health>();

        var spawner = new GameObject("MOBManager") { tag = "MOBManager" };
        var mobs = spawner.AddComponent<MOBManagement>();
        mobs.terrainLoader = loader;
        mobs.timeManager = spawner.AddComponent<DayTimeManager>();
        mobs.player = player.transform;
        mobs.summonEffect = Resources.Load<GameObject>("Summon");
        mobs.festivalMobs = new System.Collections.Generic.List<MOBTypes>();
        // One default MobSpec is given for each MOBTypes value, so every type has an entry.
        mobs.mobs = new MOBManagement.MobSpec[System.Enum.GetValues(typeof(MOBTypes)).Length];
        for (int i = 0; i < mobs.mobs.Length; i++) mobs.mobs[i] = new MOBManagement.MobSpec();
        mobs.maxMobs = 4;
        var biomes = spawner.AddComponent<BiomeSpawner>();
        biomes.terrainLoader = loader;
        biomes.player = player.transform;
        biomes.fauna = new[] { new BiomeSpawner.Fauna { mobs = new[] { new BiomeSpawner.MobSpec { name = MOBTypes.Wizard } } } };

        // After 2000 frames, the cap of 4 shows in the child count, while only two children carry
        // Health, the component added to the Wizard prefab.
        Host.Run(2000);
        Health[] wizards = spawner.GetComponentsInChildren<Health>();
        Assert.Equal(2, wizards.Length);
        Assert.Equal(4, spawner.transform.childCount);
        foreach (Health wizard in wizards)
        {
            Assert.Equal(MOBTypes.Wizard, wizard.mobType);
            Assert.Equal(2.5f, wizard.transform.position.y);
            // Each wizard stands at height 2.5 and within 45 units of the player.
            Assert.InRange(Vector3.Distance(wizard.transform.position, player.transform.position), 0f, 45f);
        }

        // Moving the player 200 units along both x and z puts the wizards far away. Destroyed
        // Unity objects compare equal to null, which the final assert relies on.
        player.transform.position = new Vector3(400, 1, 400);
        Host.Run(70);
        Assert.All(wizards, wizard => Assert.True(wizard == null));
    }
}
