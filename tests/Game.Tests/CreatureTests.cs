/*
 * Creature AI tests built on a hand-made scene. Scene creates a flat survival world, the database,
 * a nested HUD path, a player with 100 health, mana and breath at the origin, and a MOBManager
 * with one default spec per MOBTypes value. Creature adds enemies or pets under that manager, and
 * Played reads the animation states each creature holds. Tests advance time with Host.Step or
 * Host.Run and check movement, damage, animations, kill events and pet button commands.
 */
using System.Collections.Generic;
using Syravia.Terrain.chunk;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CreatureTests : GameTest
{
    /// <summary>
    /// The database, manager and player are set by Scene and used by Creature and the tests, so
    /// Scene must run first.
    /// </summary>
    MasterDatabase db;
    MOBManagement mobs;
    PlayerHealth player;

    /// <summary>A flat world (rock below y = 0), the scene's database, windows and MOBManager, and the player standing at the origin.</summary>
    void Scene()
    {
        TerrainLoader.GlobalPersistence = new MemoryWorldPersistence("creature") { Mode = WorldMode.Survival };
        var terrain = new GameObject("Terrain");
        // The terrain object stays inactive, so its loader only holds the fake world assigned
        // below.
        terrain.SetActive(false);
        var loader = terrain.AddComponent<TerrainLoader>();
        loader.world = new FakeWorld();
        db = new GameObject("MasterDatabase").AddComponent<MasterDatabase>();
        db.terrain = loader;
        new GameObject("Settings").AddComponent<Inventory>();
        Transform hud = new GameObject("UIRoot2D") { tag = "UIRoot2D" }.transform;
        // Builds the chain UIRoot2D/PlayerHUD/Panel/QuickSlots/Transform; hud ends at the deepest
        // node.
        foreach (string part in "PlayerHUD/Panel/QuickSlots/Transform".Split('/'))
        {
            Transform child = new GameObject(part).transform;
            child.parent = hud;
            hud = child;
        }

        var go = new GameObject("Player") { tag = "Player" };
        go.SetActive(false);
        // Standing height 0.9 over the rock top at y = 0.
        go.transform.position = new Vector3(0f, 0.9f, 0f);
        go.AddComponent<CharacterMotor>();
        go.AddComponent<AABBCharacterController>();
        go.AddComponent<SphereCollider>();
        go.AddComponent<AudioSource>();
        var attributes = go.AddComponent<CharacterAttributeList>();
        attributes.attributesReference = new List<CharacterAttributeList.Reference>();
        foreach (InvStat.Identifier id in new[] { InvStat.Identifier.Health, InvStat.Identifier.Mana, InvStat.Identifier.Breath })
        {
            var attribute = new GameObject(id.ToString()).AddComponent<CharacterAttributeScaled>();
            attribute.baseMaxValue = 100;
            attribute.value = 100;
            attributes[id] = attribute;
        }
        attributes[InvStat.Identifier.LootDistance] = new GameObject("LootDistance").AddComponent<CharacterAttributeMax>();
        attributes[InvStat.Identifier.Armor] = new GameObject("Armor").AddComponent<CharacterAttribute>();
        player = go.AddComponent<PlayerHealth>();
        player.allergies = new Allergy.Effect[0];
        player.attributes = attributes;
        player.equipment = go.AddComponent<InvEquipment>();
        player.guiShaking = go.AddComponent<GUIShaking>();
        player.soundSource = go;
        player.damageSounds = player.dieSounds = new AudioClip[1];
        go.SetActive(true);

        mobs = new GameObject("MOBManager") { tag = "MOBManager" }.AddComponent<MOBManagement>();
        mobs.player = go.transform;
        mobs.commonLoot = new List<Health.LootDrop>();
        // One default spec per MOBTypes value, so a lookup by any type finds an entry.
        mobs.mobs = new MOBManagement.MobSpec[System.Enum.GetValues(typeof(MOBTypes)).Length];
        for (int i = 0; i < mobs.mobs.Length; i++) mobs.mobs[i] = new MOBManagement.MobSpec();
        db.mobManager = mobs;
    }

    /// <summary>A creature as the MOBManager holds it: health with its name label, the AI on the given trees, an animation, walking at 3.</summary>
    BehaviourController Creature(string name, string tag, BehaviourController.LibraryType library, string tree, Vector3 position, string attackTree = null)
    {
        var go = new GameObject(name) { tag = tag };
        // The creature is configured while inactive, then enabled after its AI fields are set.
        go.SetActive(false);
        go.transform.parent = mobs.transform;
        go.transform.position = position;
        var health = go.AddComponent<Health>();
        health.meshRender = go.AddComponent<MeshRenderer>();
        health.nameLabel = go.AddComponent<Text>();
        // 30 health, so the -100 hit later is lethal.
        health.maxHealth = health.curHealth = 30f;
        health.allergies = new Allergy.Effect[0];
        var ai = go.AddComponent<BehaviourController>();
        ai.libraryType = library;
        ai.tree = tree;
        ai.AttackTree = attackTree;
        ai.animation = go.AddComponent<Animation>();
        if (tag == "Pet")
        {
            ai.mobType = BehaviourController.MobType.Pet;
            go.AddComponent<PetList>();
        }
        // The motor is not added here, so it has to come with BehaviourController.
        go.GetComponent<AICharacterMotor>().movement.maxForwardSpeed = 3f;
        go.SetActive(true);
        return ai;
    }

    static List<string> Played(BehaviourController creature)
    {
        var names = new List<string>();
        // Enumerating an Animation yields its AnimationState entries; their names are the clips
        // the AI added.
        foreach (AnimationState state in creature.animation) names.Add(state.name);
        return names;
    }

    [Fact]
    public void GoblinWandersThenChasesAttacksAndDies()
    {
        Scene();
        BehaviourController goblin = Creature("Goblin(Clone)", "Enemy", BehaviourController.LibraryType.Terrestrial, "MOB_GoblinBehaviour", new Vector3(40f, 0.9f, 0f));
        Vector3 start = goblin.transform.position;
        // The loop is capped at 1200 steps of 0.05 s, which is 60 s. It stops once the goblin has
        // both moved and gained a run state.
        for (int i = 0; i < 1200 && (goblin.transform.position == start || !Played(goblin).Contains("run")); i++) Host.Step(0.05f);
        Assert.NotEqual(start, goblin.transform.position);
        Assert.Contains("run", Played(goblin));
        // At 40 units away the wandering goblin has not touched the player.
        Assert.Equal(100f, player.GetHealth());

        // Hit by the player nearby, it turns on him.
        goblin.transform.position = new Vector3(3f, 0.9f, 0f);
        Health health = goblin.GetComponent<Health>();
        // A -1 hit from the player makes him the goblin's target, with the goblin 3 units away.
        health.Attacked(-1f, player, null);
        for (int i = 0; i < 1200 && player.GetHealth() == 100f; i++) Host.Step(0.05f);
        Assert.True(player.GetHealth() < 100f);
        Assert.True(Played(goblin).Exists(a => a.StartsWith("attack")));

        bool notified = false;
        db.OnKilledEvent += (mob, hitBy) => notified = true;
        health.Attacked(-100f, player, null);
        Host.Run(200);
        Assert.True(Played(goblin).Exists(a => a.StartsWith("death")));
        Assert.True(notified);
        // Unity's null comparison is true for a destroyed object, so this confirms the goblin was
        // removed.
        Assert.True(goblin == null);
    }

    [Fact]
    public void PetAttacksOnTheButtonAndComesBack()
    {
        Scene();
        // The goblin starts 25 away, and the spider starts 2 away with a separate attack tree.
        BehaviourController goblin = Creature("Goblin(Clone)", "Enemy", BehaviourController.LibraryType.Terrestrial, "MOB_GoblinBehaviour", new Vector3(25f, 0.9f, 0f));
        BehaviourController spider = Creature("Spider(Clone)", "Pet", BehaviourController.LibraryType.Pets, "SPIDER_SpiderBehaviour", new Vector3(2f, 0.9f, 0f), "SPIDER_SpiderChaseEnemy1");
        spider.GetComponent<AICharacterMotor>().movement.maxForwardSpeed = 6f;
        Health health = goblin.GetComponent<Health>();
        Host.Run(60);
        // Sixty frames without a command leave the goblin untouched.
        Assert.Equal(30f, health.curHealth);

        spider.UseAttackButton();
        // The attack button sets the spider's target to the enemy at once.
        Assert.Same(goblin.gameObject, spider.target);
        for (int i = 0; i < 1200 && health.curHealth == 30f; i++) Host.Step(0.05f);
        Assert.True(health.curHealth < 30f);

        spider.UseBackButton();
        // The back button puts the pet 3 units along z from the player at (0, 0.9, 0).
        Assert.Equal(new Vector3(0f, 0.9f, 3f), spider.transform.position);
        // Back on its main tree it stays by the player while the enemy is far.
        goblin.transform.position = new Vector3(40f, 0.9f, 40f);
        Host.Run(60);
        Assert.True(Vector3.Distance(spider.transform.position, player.transform.position) < 5f);
    }
}
