using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Syravia.MathLib;
using Syravia.Terrain.chunk;
using UnityEngine;

partial class Program
{
    // Achievements in a scene of their own, for a new character: the manager keeps to Creative worlds (IfNotCreative);
    // 10 stone blocks broken and a creature killed complete their achievements, a claim pays once, a level up completes one.
    static void Achievements()
    {
        Application.LoadLevel("Achievements");
        Host.Step(0.05f);
        PlayerPrefs.SetString("DefaultCharacter", "Achiever");
        if (File.Exists(CharPrefs.GetCharPath("Achiever"))) File.Delete(CharPrefs.GetCharPath("Achiever"));
        TerrainLoader.GlobalPersistence = new MemoryWorldPersistence("achieve");
        var player = new GameObject("Player") { tag = "Player" };
        player.SetActive(false);
        var xp = player.AddComponent<Experience>();
        var body = player.AddComponent<PlayerHealth>();
        body.enabled = false; // it only deals the blow
        player.SetActive(true);
        var mobs = new GameObject("MOBManager");
        mobs.SetActive(false);
        var master = new GameObject("Master").AddComponent<MasterDatabase>();
        master.mobManager = mobs.AddComponent<MOBManagement>();
        master.mobManager.commonLoot = new List<Health.LootDrop>();
        master.terrain = new GameObject("Terrain").AddComponent<TerrainLoader>();
        master.terrain.player = player.transform;
        master.terrain.world.Stop();
        master.terrain.world = new FakeWorld();
        new GameObject("Items").AddComponent<InvDatabase>();
        new GameObject("Quests").AddComponent<QuestManager>();
        new GameObject("Sounds") { tag = "PurchaseSounds" }.AddComponent<AudioSource>();
        var bag = new GameObject("Inventory") { tag = "Inventory" }.AddComponent<InventoryCollector>();
        bag.drops = new GameObject("Drop");
        AchievementManager manager = null;
        foreach (WorldMode mode in new[] { WorldMode.Survival, WorldMode.Creative })
        {
            TerrainLoader.GlobalPersistence.Mode = mode;
            manager = Scene<AchievementManager>(m =>
            {
                m.achievementsList = new[] { Achievement.Category.Creative, Achievement.Category.Combat, Achievement.Category.Player }
                    .Select(c => new AchievementManager.AchieveData { category = c, achievements = Resources.Load<TextAsset>("Achievements/" + c) }).ToList();
                m.playerExp = xp;
                m.collector = bag;
                m.rewardExpPrefab = New<UILabel>("Reward exp").gameObject;
                m.rewardItemPrefab = Scene<QuestItemDisplay>().gameObject;
                typeof(AchievementManager).GetField("countLabel", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(m, New<UILabel>("Count"));
            });
            manager.statsCollector.skillPointsLabel = New<UILabel>("Skill points");
            Host.Run(3);
            Console.WriteLine("achievements in a " + mode + " world: manager " + (manager ? "loaded " + AchievementManager.achievements.Count + " categories" : "removed"));
        }

        // the digger breaks 10 stone blocks; a player's blow kills a wizard
        var digger = new GameObject("Selector");
        digger.SetActive(false);
        digger.AddComponent<Digger>().inventoryCollector = bag;
        MethodInfo destroy = typeof(Digger).GetMethod("DestroyBlock", BindingFlags.NonPublic | BindingFlags.Instance);
        for (int x = 0; x < 10; x++) destroy.Invoke(digger.GetComponent<Digger>(), new object[] { null, new Vector3i(x, 0, 0), new Block(BlockTypes.Rock) });
        Func<Achievement.Category, string, Achievement> find = (c, title) => AchievementManager.achievements[c].Find(a => a.title == title);
        Console.WriteLine("10 stone blocks broken: Stone Breaker complete " + find(Achievement.Category.Creative, "Stone Breaker").Verify());
        var mob = new GameObject("Wizard(Clone)");
        mob.SetActive(false);
        var wizard = mob.AddComponent<Health>();
        mob.AddComponent<BehaviourController>().enabled = false;
        wizard.meshRender = mob.AddComponent<MeshRenderer>();
        wizard.nameLabel = mob.AddComponent<UnityEngine.UI.Text>();
        wizard.allergies = new Allergy.Effect[0];
        wizard.maxHealth = wizard.curHealth = 30;
        mob.SetActive(true);
        Host.Step(0.05f);
        wizard.Attacked(-50, body, null);
        wizard.NotifyDeath(true);
        Console.WriteLine("a wizard killed (dead " + wizard.IsDead() + "): First Blood complete " + find(Achievement.Category.Combat, "First Blood").Verify()
            + "; rewards to claim: " + manager.complete);

        // claiming Stone Breaker's reward on its entry, twice
        var entry = Scene<AchievementDisplay>();
        Transform at = entry.transform;
        foreach (string name in new[] { "Contents", "Table", "Panel", "Window" }) { at.parent = new GameObject(name).transform; at = at.parent; }
        var categories = new GameObject("Categories"); // the window's category list, not shown
        categories.SetActive(false);
        categories.transform.parent = at;
        categories.AddComponent<AchievementCategories>();
        New<UILabel>("Title").transform.parent = entry.transform;
        var button = new GameObject("ClaimButton").transform;
        button.parent = entry.transform;
        New<UILabel>("Text").transform.parent = button;
        entry.achieve = find(Achievement.Category.Creative, "Stone Breaker");
        Host.Step(0.05f);
        for (int claim = 1; claim <= 2; claim++)
        {
            int diamonds = DiamondManager.value, exp = xp.curExp;
            entry.SendMessage("ClaimReward");
            Console.WriteLine("claim " + claim + ": diamonds +" + (DiamondManager.value - diamonds) + ", experience +" + (xp.curExp - exp) + ", entry shows " + entry.rewardLabel.text);
        }
        Achievement apprentice = find(Achievement.Category.Player, "Apprentice");
        bool before = apprentice.Verify();
        xp.AddjustCurrentExperience(xp.maxExp - xp.curExp);
        Console.WriteLine("level up to " + (xp.curLvl + 1) + ": Apprentice (level 2) complete " + before + " -> " + apprentice.Verify() + "; rewards to claim: " + manager.complete);
    }
}
