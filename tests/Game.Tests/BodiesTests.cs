/*
 * Checks health and death for the player and for creatures: shield and armour against hits,
 * attribute modifiers and regeneration, and talent and skill levels kept in the character's prefs.
 * It also covers revival, hardcore level loss, bed respawn, creature loot and the saved player
 * state. The constructor gives each test a survival world held in memory, and the explicit Dispose
 * clears it along with the static pause and channel flags a death or a test leaves. Scene builds
 * the player with attributes, inventory, equipment, death and charge windows, and a FakeWorld in
 * place of the terrain's world. It wires objects while they are inactive and then runs 10.25 s of
 * frames.
 */
using System.Collections.Generic;
using Syravia.Terrain.chunk;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BodiesTests : GameTest, System.IDisposable
{
    public BodiesTests()
    {
        // A test may change this persistence's Mode before building the Scene.
        TerrainLoader.GlobalPersistence = new MemoryWorldPersistence("bodies") { Mode = WorldMode.Survival };
    }

    /// <summary>The statics a death leaves (the death window pauses the world) go back for the next tests.</summary>
    void System.IDisposable.Dispose()
    {
        // A death pauses the inventory and a test sets the channel type; both are static and would
        // carry into later tests.
        Inventory.isPaused = false;
        GameCommon.curQDType = EQDTYPE.ET_none;
        TerrainLoader.GlobalPersistence = null;
        // This calls the inherited public Dispose, not this explicit implementation, so there is
        // no recursion.
        Dispose();
    }

    static CharacterAttributeScaled Scaled(string name, int max)
    {
        // Refresh after setting baseMaxValue, then Recover, gives an attribute that starts at its
        // maximum, as the 100 health the tests begin from shows.
        var attribute = new GameObject(name).AddComponent<CharacterAttributeScaled>();
        attribute.baseMaxValue = max;
        attribute.Refresh();
        attribute.Recover();
        return attribute;
    }

    /// <summary>The world around the player: terrain, the item list, buffs, the windows, the creatures' manager.</summary>
    class Scene
    {
        public PlayerHealth player;
        public Inventory settings;
        public InventoryCollector collector;
        public CharacterAttributeScaled health;
        public CharacterAttribute armor;
        public UILabel deathText;

        public Scene()
        {
            var playerObject = new GameObject("Player") { tag = "Player" };
            var loader = Make<TerrainLoader>("Terrain", t => t.player = playerObject.transform);
            // The loader's own world is stopped before a FakeWorld takes its place.
            loader.world.Stop();
            loader.world = new FakeWorld();
            var mobs = new GameObject("MOBManager") { tag = "MOBManager" };
            // In Unity, a component added to an inactive object gets Awake only on activation. The
            // MOB manager object stays inactive, so its components never start.
            mobs.SetActive(false);
            var mobManager = mobs.AddComponent<MOBManagement>();
            mobManager.commonLoot = new List<Health.LootDrop>();
            Make<MasterDatabase>("Master", m => { m.terrain = loader; m.mobManager = mobManager; });
            new GameObject("Items").AddComponent<InvDatabase>();
            new GameObject("Buffs").AddComponent<PlayerBuff>();
            new GameObject("Fade") { tag = "Fade" }.AddComponent<FadeDie>();
            new GameObject("PurchaseSounds") { tag = "PurchaseSounds" }.AddComponent<AudioSource>();
            // The death window is a chain of named objects, Die, NonRewardedPanel, DeathPanel,
            // CenterAnchor and Panel, with the death text label under Panel. transform.root is
            // NonRewardedPanel when it is hung under Die.
            var die = new GameObject("Die");
            var panel = new GameObject("Panel");
            panel.transform.parent = new GameObject("CenterAnchor").transform;
            panel.transform.parent.parent = new GameObject("DeathPanel").transform;
            panel.transform.parent.parent.parent = new GameObject("NonRewardedPanel").transform;
            panel.transform.root.parent = die.transform;
            deathText = new GameObject("Text").AddComponent<UILabel>();
            deathText.transform.parent = panel.transform;
            new GameObject("SDKService").AddComponent<SDKService>();
            var offer = Make<LDChangeBuyGift>(g => g.GiftItems = new List<GiftItem> { Make<GiftItem>() });
            // Settings is named and tagged Settings. Its windows are the death window and the
            // charge window the revive test expects to open.
            settings = Make<Inventory>("Settings", i => { i.dieGameObject = die; i.chargeOptionWindow = new GameObject("Charge"); i.changeBuyGift = offer; i.windows = new[] { die, i.chargeOptionWindow }; }, "Settings");
            settings.GameMode();

            var bag = new GameObject("Inventory") { tag = "Inventory" };
            // The bag is wired while inactive and activated afterwards, so its components start
            // with their fields already set.
            bag.SetActive(false);
            var storage = bag.AddComponent<PlayerItemStorage>();
            storage.size = 10;
            var equipment = bag.AddComponent<InvEquipment>();
            equipment.size = 8;
            equipment.baseKey = 100;
            equipment.suitNames = new List<string>();
            equipment.enabledSuits = new List<string>();
            equipment.id = new List<int>();
            equipment.effectItems = new List<InvBaseItem>();
            equipment.effects = new List<GameObject>();
            bag.AddComponent<SphereCollider>().radius = 1f;
            collector = bag.AddComponent<InventoryCollector>();
            collector.storage = new List<ItemStorage> { storage };
            collector.equipment = equipment;
            collector.deathButton = new GameObject("Death Button").AddComponent<UILabel>();
            // Three labels for the dropped items.
            collector.dropItemLabels = new[] { new GameObject("Drop1").AddComponent<UILabel>(), new GameObject("Drop2").AddComponent<UILabel>(), new GameObject("Drop3").AddComponent<UILabel>() };
            bag.SetActive(true);

            health = Scaled("Health", 100);
            armor = new GameObject("Armor").AddComponent<CharacterAttributeMax>();
            // Stat IDs map to attributes: Armor and LootDistance are plain max attributes, the
            // other three scaled.
            var attributes = Make<CharacterAttributeList>("Attributes", l => l.attributesReference = new List<CharacterAttributeList.Reference>
            {
                new CharacterAttributeList.Reference { id = InvStat.Identifier.Health, attribute = health },
                new CharacterAttributeList.Reference { id = InvStat.Identifier.Mana, attribute = Scaled("Mana", 50) },
                new CharacterAttributeList.Reference { id = InvStat.Identifier.Breath, attribute = Scaled("Breath", 10) },
                new CharacterAttributeList.Reference { id = InvStat.Identifier.Armor, attribute = armor },
                new CharacterAttributeList.Reference { id = InvStat.Identifier.LootDistance, attribute = new GameObject("Loot Distance").AddComponent<CharacterAttributeMax>() },
            });
            equipment.attributes = attributes;

            // The same inactive wiring for the player's components.
            playerObject.SetActive(false);
            playerObject.AddComponent<CharacterMotor>();
            playerObject.AddComponent<AABBCharacterController>();
            playerObject.AddComponent<Experience>();
            var sound = new GameObject("Sound").AddComponent<AudioSource>();
            player = playerObject.AddComponent<PlayerHealth>();
            player.allergies = new Allergy.Effect[0];
            player.attributes = attributes;
            player.equipment = equipment;
            player.inventory = collector;
            player.settings = settings;
            player.soundSource = sound.gameObject;
            player.damageSounds = new[] { new AudioClip() };
            player.dieSounds = new[] { new AudioClip() };
            player.guiShaking = new GameObject("HUD").AddComponent<GUIShaking>();
            player.flying = playerObject.AddComponent<FlyController>();
            player.mobManager = mobs;
            playerObject.SetActive(true);
            // 205 frames of 0.05 s, 10.25 s of game time, pass before a test acts.
            Host.Run(205, 0.05f);
        }
    }

    [Fact]
    public void APlayersHitIsBlockedByTheShieldElseLessenedByArmourToFiveAtLeast()
    {
        var scene = new Scene();
        var shield = new GameObject("Shield").AddComponent<Shield>();
        shield.blockChance = 1f;
        scene.player.equippedShield = shield;
        scene.armor.baseMaxValue = 20;
        scene.armor.Refresh();

        // Damage is passed as a negative amount. With blockChance 1 the shield blocks both hits,
        // even the one with no attacker.
        scene.player.Attacked(-50, scene.player, null);
        scene.player.Attacked(-50, null, null);
        Assert.Equal(100f, scene.health.value);
        shield.blockChance = 0f;
        // Armour 20 lessens the 50 to 30, so health goes 100 → 70 and the HUD shakes.
        scene.player.Attacked(-50, scene.player, null);
        Assert.Equal(70f, scene.health.value);
        Assert.True(scene.player.guiShaking.shake);
        scene.armor.baseMaxValue = 80;
        // Armour 80 would take the hit below zero, so it is held at 5 and health goes 70 → 65.
        scene.player.Attacked(-50, scene.player, null);
        Assert.Equal(65f, scene.health.value);
    }
    /// <summary>
    /// Adds the modifier to the attribute's object and points it at that attribute; nothing changes
    /// until Activate.
    /// </summary>
    static T Modifier<T>(CharacterAttribute attribute, float value) where T : CharacterAttributeModifier
    {
        var mod = attribute.gameObject.AddComponent<T>();
        mod.attribute = attribute;
        mod.value = value;
        return mod;
    }

    [Fact]
    public void ModifiersRaiseAnAttributeRegenerateItAndRemovedRestoreIt()
    {
        var health = new GameObject("Health").AddComponent<CharacterAttributeScaled>();
        health.baseMaxValue = 100;
        health.Refresh();
        health.value = 100;
        var flat = Modifier<ModifyAttributeAdd>(health, 20);
        var percent = Modifier<ModifyAttributePercent>(health, 0.5f);
        flat.Activate();
        percent.Activate();
        health.multiple = 2;
        // Max and value are checked apart: with both modifiers and multiple 2 the max is 270 but
        // the value is 200.
        Assert.Equal(270f, health.maxValue);
        Assert.Equal(200f, health.value);

        health.multiple = 1;
        flat.Deactivate();
        percent.Deactivate();
        // Deactivating both modifiers with multiple back at 1 returns max and value to 100.
        Assert.Equal(100f, health.maxValue);
        Assert.Equal(100f, health.value);

        health.value = 50;
        var regen = Modifier<ModifyAttributeRegen>(health, 2);
        regen.Activate();
        // Six frames of 0.25 s, 1.5 s in all, with regen 2 raise health from 50 to 52.
        Host.Run(6, 0.25f);
        Assert.Equal(52f, health.value);

        health.Save();
        // A new attribute with the same name loads the saved 52.
        var loaded = new GameObject("Health").AddComponent<CharacterAttributeScaled>();
        loaded.Load();
        Assert.Equal(52f, loaded.value);
    }

    [Fact]
    public void TalentTiersApplyTheirSavedLevelAndSaveIt_ASkillMigratesItsLegacyKey()
    {
        // Saved talent levels: Vitality 2, Vigour 1.
        CharPrefs.Current().SetInt("Vitality", 2);
        CharPrefs.Current().SetInt("Vigour", 1);
        var health = new GameObject("Health").AddComponent<CharacterAttributeScaled>();
        health.baseMaxValue = 100;
        var vitality = new GameObject("Vitality").AddComponent<TalentTier>();
        vitality.modifiers = new CharacterAttributeModifierBase[] { Modifier<ModifyAttributeAdd>(health, 10), Modifier<ModifyAttributeAdd>(health, 25) };
        var vigour = new GameObject("Vigour").AddComponent<TalentTier>();
        var heal = health.gameObject.AddComponent<ModifyAttributeScaledAdd>();
        heal.attribute = health;
        heal.value = 30;
        vigour.modifiers = new CharacterAttributeModifierBase[] { heal };
        vitality.nextTalent = vigour;
        vitality.nextLevel = 2;
        var tree = new GameObject("Tree").AddComponent<TalentTree>();
        tree.talents = new[] { vitality };
        var attributes = Make<CharacterAttributeList>("Attributes", l => l.attributesReference = new List<CharacterAttributeList.Reference> { new CharacterAttributeList.Reference { id = InvStat.Identifier.Health, attribute = health } });
        var root = Make<TalentRoot>("Talents", r => { r.attributes = attributes; r.trees = new[] { tree }; });

        Host.Step(0.05f);
        // Vitality at level 2 applies both of its adds, 100 + 10 + 25 = 125. Vigour at level 1
        // applies its heal of 30 to the value.
        Assert.Equal(125f, health.maxValue);
        Assert.Equal(30f, health.value);
        vitality.level = 9;
        // Setting 9 leaves level 2; Vitality has two modifiers.
        Assert.Equal(2, vitality.level);
        vitality.level = 1;
        root.Save();
        // Save writes the talent level and the current health value to the character's prefs.
        Assert.Equal(1, CharPrefs.Current().GetInt("Vitality"));
        Assert.Equal(30f, CharPrefs.Current().GetFloat("Current Health"));

        // An old save holds only the legacy key Mining Speed.
        CharPrefs.Current().SetFloat("Mining Speed", 1.5f);
        var skill = new GameObject("Mining").AddComponent<Skill>();
        skill.Legacy1Name = "Mining Speed";
        skill.ExpGrowth = 1.1f;
        skill.LinearGrowth = 0.5f;
        Host.Step(0.05f);
        // The first frame migrates it: level 5 under the new key Mining, and the legacy key is
        // removed.
        Assert.Equal(5, skill.Level);
        Assert.Equal(5, CharPrefs.Current().GetInt("Mining"));
        Assert.False(CharPrefs.Current().HasKey("Mining Speed"));
        // 1.1^5 + 2.5 ≈ 1.611 + 2.5 = 4.111, compared to three decimals.
        Assert.Equal(Mathf.Pow(1.1f, 5) + 2.5f, skill.Value, 3);
    }

    [Fact]
    public void ADeadPlayerStandsUpWithAReviveAmuletAndGetsTheDroppedLootBack()
    {
        Application.LoadLevel("PlayingMobile");
        Host.Step(0.05f);
        var scene = new Scene();
        scene.collector.Collect("Stone", 0, 10);
        bool died = false;
        scene.player.OnDeath += () => died = true;

        // 200 damage kills from 100 health. The death window opens, its text mentions dropped
        // experience, and part of the stone is dropped.
        scene.player.GetAttacked(-200);
        Assert.True(scene.player.IsDead() && died);
        Assert.True(scene.settings.dieGameObject.activeSelf);
        Assert.Contains("Drop Experience", scene.deathText.text);
        Assert.True(scene.collector.Count("Stone") < 10);

        // Without an amulet the player stays dead and the charge window opens with the
        // insufficient-diamond title.
        scene.player.SendMessage("UseReviveAmulet");
        Assert.True(scene.player.IsDead());
        Assert.True(scene.settings.chargeOptionWindow.activeSelf);
        Assert.Equal(T.UI("Diamond is insufficient"), scene.settings.changeBuyGift.title.text);

        scene.collector.Collect("Revive Amulet");
        // With an amulet the player is back at full 100 health, the amulet is used up, all 10
        // stones are returned and the death window closes.
        scene.player.SendMessage("UseReviveAmulet");
        Assert.False(scene.player.IsDead());
        Assert.Equal(100f, scene.health.value);
        Assert.Equal(0, scene.collector.Count("Revive Amulet"));
        Assert.Equal(10, scene.collector.Count("Stone"));
        Assert.False(scene.settings.dieGameObject.activeSelf);
        Assert.DoesNotContain("Drop Experience", scene.deathText.text);
    }

    [Fact]
    public void InHardcoreADeathCostsALevelUnlessADragonHeartIsSpent_AFreeRespawnHalvesTheExperience()
    {
        // Mode is switched on the persistence the constructor set.
        TerrainLoader.GlobalPersistence.Mode = WorldMode.Hardcore;
        GameCommon.curQDType = EQDTYPE.ET_egame; // no VIP offer on this channel without the server time
        var scene = new Scene();
        var xp = scene.player.GetComponent<Experience>();
        // 340 experience gives level 2 with 40 left over.
        xp.AddjustCurrentExperience(340);
        Assert.Equal(2, xp.curLvl);
        Assert.Equal(40, xp.curExp);
        scene.collector.Collect("Dragon Heart");

        // The death spends the Dragon Heart and keeps level 2. The free respawn then halves the 40
        // experience to 20.
        scene.player.GetAttacked(-200);
        Assert.True(scene.player.IsDead());
        Assert.Equal(2, xp.curLvl);
        Assert.Equal(0, scene.collector.Count("Dragon Heart"));
        scene.player.SendMessage("RespawnPlayer");
        Assert.False(scene.player.IsDead());
        Assert.Equal(20, xp.curExp);

        Host.Run(205, 0.05f);
        // After another 10.25 s, a death without a heart drops to level 1, with Leveling down...
        // as the first line of the death text.
        scene.player.GetAttacked(-200);
        Assert.Equal(1, xp.curLvl);
        Assert.Equal("Leveling down...", scene.deathText.text.Split('\n')[0]);
    }

    [Fact]
    public void AFreeRespawnStandsThePlayerOnTheBlockHisBedSaved()
    {
        var scene = new Scene();
        var loader = Make<TerrainLoader>("World", t => t.player = scene.player.transform);
        // The bed is saved at block (40, 90, 8).
        Make<BedLocator>("Bed locator", b => b.terrain = loader).SetBedSpawn(new Syravia.Terrain.Bed(new Syravia.MathLib.Vector3i(40, 90, 8), "Home"));
        scene.player.gameObject.AddComponent<TerrainAwareSpawner>().terrain = loader;

        scene.player.GetAttacked(-200);
        scene.player.SendMessage("RespawnPlayer");
        // The respawn point is the block's centre on x and z (40.5, 8.5) and 1.9 above its y
        // (91.9).
        Assert.Equal(new Vector3(40.5f, 91.9f, 8.5f), scene.player.transform.position);
    }

    [Fact]
    public void ACreatureResistsFireDiesSharesItsExperienceWithThePlayerAndDropsTheLootOfTheWorldMode()
    {
        var scene = new Scene();
        // Named as Unity names an instantiated copy. Its behaviour is disabled and only supplies
        // the enemy type and 50 experience.
        var wizard = Make<Health>("Wizard(Clone)", h =>
        {
            h.gameObject.AddComponent<AICharacterMotor>();
            var behaviour = h.gameObject.AddComponent<BehaviourController>();
            behaviour.enabled = false;
            behaviour.mobType = BehaviourController.MobType.Enemy;
            behaviour.experienceGain = 50;
            h.meshRender = h.gameObject.AddComponent<MeshRenderer>();
            h.nameLabel = new GameObject("Name").AddComponent<Text>();
            h.allergies = new Allergy.Effect[0];
            h.maxHealth = h.curHealth = 100;
            h.effects = new[] { new InvEffect { id = InvEffect.Identifier.FireMagic, modifier = InvEffect.Modifier.Percent, amount = 0.5f } };
            h.loot = new[]
            {
                new Health.LootDrop { prefab = Resources.Load<GameObject>("Stone"), mode = WorldMode.Survival },
                new Health.LootDrop { prefab = Resources.Load<GameObject>("Dirt"), mode = WorldMode.Creative },
            };
        });
        Host.Step(0.05f);
        byte killed = 0;
        MasterDatabase.instance.OnKilledEvent += (mob, item) => killed = mob;

        // Fire damage of 40 is halved by the 0.5 percent resistance, so health goes 100 → 80 and
        // the creature turns angry.
        wizard.Attacked(-40, scene.player, null, InvEffect.Identifier.FireMagic);
        Assert.Equal(80f, wizard.curHealth);
        Assert.True(wizard.angry);
        wizard.Attacked(-100, scene.player, null);
        Assert.True(wizard.IsDead());
        // The kill gives the player the creature's experienceGain, 50.
        Assert.Equal(50, scene.player.GetComponent<Experience>().curExp);

        // NotifyDeath raises OnKilledEvent with the Wizard type and drops loot. Only the Survival
        // entry, Stone, fits this world's mode.
        wizard.NotifyDeath(true);
        Assert.Equal((byte)MOBTypes.Wizard, killed);
        Assert.NotNull(GameObject.Find("Stone(Clone)"));
        Assert.Null(GameObject.Find("Dirt(Clone)"));
    }

    [Fact]
    public void TheSaveKeepsThePlayersPlaceTiltAndTime_TheNextStartPutsThemBack()
    {
        // Run 0 builds the player, moves and tilts it and saves. Run 1, after Host.Reset, builds
        // the same objects and checks that they were put back.
        for (int run = 0; run < 2; run++)
        {
            Host.Reset();
            var playerObject = new GameObject("Player") { tag = "Player" };
            playerObject.SetActive(false);
            var loader = Make<TerrainLoader>("Terrain", t => t.player = playerObject.transform);
            var rows = Make<StorageLockedRows>("Rows", r => { r.storage = r.gameObject.AddComponent<InventoryStorage>(); r.storageRows = new StorageLockedRows.StorageRow[0]; });
            var save = playerObject.AddComponent<PlayerStateSave>();
            save.terrain = loader;
            save.time = new GameObject("Sky").AddComponent<DayTimeManager>();
            save.inventory = Make<Inventory>("Settings", i => i.playerLockedRows = rows);
            save.stats = playerObject.AddComponent<StatsCollector>();
            save.playerSpawner = playerObject.AddComponent<TerrainAwareSpawner>();
            save.playerSpawner.terrain = loader;
            TouchControl.Tilt tilt = playerObject.AddComponent<TouchControl>().tilt;
            playerObject.AddComponent<Experience>();
            // Activated after wiring, so the components start with their fields set.
            playerObject.SetActive(true);
            // Three frames of 0.5 s, 1.5 s of game time.
            Host.Run(3, 0.5f);
            if (run == 0)
            {
                playerObject.transform.position = new Vector3(3, 70, 5);
                tilt.calibrate = new Vector3(0.1f, 0.2f, 0.3f);
                playerObject.BroadcastMessage("SaveCharacterData");
                Host.Step(0.05f);
                continue;
            }
            Assert.Equal(new Vector3(3, 70, 5), playerObject.transform.position);
            Assert.Equal(new Vector3(0.1f, 0.2f, 0.3f), tilt.calibrate);
            // The saved time of day is run 0's 1.5 s as a share of the day length.
            Assert.Equal(1.5f / save.time.dayLength, save.time.dayStart, 5);
        }
    }
}
