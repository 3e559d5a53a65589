/*
 * Checks that game events complete achievements, that each reward is paid once, and that exploring
 * completes the discovery achievements. It also checks that a daily quest's completion count
 * survives a restart and that an achievement of unknown kind loads with a warning. Manager builds
 * an AchievementManager for a creative world held in memory, with the master, item and quest
 * objects and the tagged objects it uses, and loads only the requested categories from the
 * Achievements text assets. It sets the private countLabel by reflection and hands it back, so
 * tests can read how many rewards wait to be claimed.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Syravia.MathLib;
using Syravia.Terrain.chunk;
using UnityEngine;
using Xunit;

public class AchievementTests : GameTest
{
    static AchievementManager.AchieveData Data(Achievement.Category category)
    {
        // The category's enum name picks the resource, e.g. Combat loads Achievements/Combat.
        return new AchievementManager.AchieveData { category = category, achievements = Resources.Load<TextAsset>("Achievements/" + category) };
    }

    static Achievement Find(Achievement.Category category, string title)
    {
        // List.Find returns null when no achievement has the title.
        return AchievementManager.achievements[category].Find(a => a.title == title);
    }

    /// <summary>The achievement manager of a creative world with the given categories, as the scene wires it; count shows the rewards to claim.</summary>
    static AchievementManager Manager(Experience exp, out UILabel count, params Achievement.Category[] categories)
    {
        // A creative world kept in memory, set globally before the manager starts.
        TerrainLoader.GlobalPersistence = new MemoryWorldPersistence("achieve") { Mode = WorldMode.Creative };
        new GameObject("Master").AddComponent<MasterDatabase>();
        new GameObject("Items").AddComponent<InvDatabase>();
        new GameObject("Quests").AddComponent<QuestManager>();
        new GameObject("Inventory").tag = "Inventory";
        new GameObject("Sounds") { tag = "PurchaseSounds" }.AddComponent<AudioSource>();
        GameObject go = new GameObject("Achievements");
        AchievementManager manager = go.AddComponent<AchievementManager>();
        // Only the given categories are loaded, and no recipes.
        manager.achievementsList = categories.Select(Data).ToList();
        manager.recipesList = new List<AchievementManager.RecipeData>();
        manager.attention = go.AddComponent<Attention>();
        manager.playerExp = exp;
        manager.statsCollector = go.AddComponent<StatsCollector>();
        manager.statsCollector.skillPointsLabel = new GameObject("Skill Points").AddComponent<UILabel>();
        count = new GameObject("Count").AddComponent<UILabel>();
        // countLabel is private, so reflection sets it. If the field is renamed, GetField returns
        // null and SetValue throws.
        typeof(AchievementManager).GetField("countLabel", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(manager, count);
        return manager;
    }

    [Fact]
    public void BreakingKillingAndLevellingCompleteAchievementsWhoseRewardIsPaidOnce()
    {
        Experience exp = new GameObject("Player").AddComponent<Experience>();
        UILabel count;
        AchievementManager manager = Manager(exp, out count, Achievement.Category.Creative, Achievement.Category.Combat, Achievement.Category.Player);
        // Three frames let the manager and its objects start before events are raised.
        Host.Run(3);

        // Digger's private static OnDestroyBlock delegate is read by reflection and invoked as a
        // dig would invoke it, ten times for rocks at x = 0 to 9.
        var destroyBlock = (System.Action<Block, Vector3i>)typeof(Digger).GetField("OnDestroyBlock", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        for (int x = 0; x < 10; x++) destroyBlock(new Block(BlockTypes.Rock), new Vector3i(x, 0, 0));
        MasterDatabase.instance.OnKilled((byte)MOBTypes.Wizard, null);

        Achievement breaker = Find(Achievement.Category.Creative, "Stone Breaker"), firstBlood = Find(Achievement.Category.Combat, "First Blood");
        // The break count is kept in the character's prefs under this key, trailing space
        // included.
        Assert.Equal(10, CharPrefs.Current().GetInt("Achieve: Stone Breaker break "));
        Assert.True(breaker.Verify() && firstBlood.Verify());
        // The label counts completed achievements whose reward has not been claimed.
        Assert.Equal("2", count.text);

        Assert.True(breaker.ActivateRewards());
        Assert.True(firstBlood.ActivateRewards());
        // A second claim for the same achievement pays nothing. The totals below, 5 diamonds and
        // 70 experience, are one payment from each achievement.
        breaker.ActivateRewards();
        Assert.Equal(5, DiamondManager.value);
        Assert.Equal(70, exp.curExp);
        // With nothing left to claim the label is empty, not 0.
        Assert.Equal(string.Empty, count.text);

        Achievement apprentice = Find(Achievement.Category.Player, "Apprentice");
        Assert.False(apprentice.Verify());
        // 30 more experience completes Apprentice, which shows in the count at once; its reward is
        // a skill point.
        exp.AddjustCurrentExperience(30);
        Assert.Equal("1", count.text);
        Assert.True(apprentice.ActivateRewards());
        Assert.Equal("1", manager.statsCollector.skillPointsLabel.text);
    }

    [Fact]
    public void GoingFarFromHomeThroughNewBiomesCompletesTheDiscoveryAchievements()
    {
        GameObject player = new GameObject("Player");
        UILabel count;
        Manager(player.AddComponent<Experience>(), out count, Achievement.Category.Discovery).recipesList.Add(
            new AchievementManager.RecipeData { category = RecipeManager.Category.Table, manager = ItemsTests.Recipes<RecipeManager>("Table", null, "Furnace") });
        player.AddComponent<TouchControl>();
        new GameObject("Terrain").AddComponent<TerrainLoader>().player = new GameObject("Camera").transform;
        Host.Run(3);
        Achievement wanderer = Find(Achievement.Category.Discovery, "Wanderer"), explorer = Find(Achievement.Category.Discovery, "Explorer");
        // The player moves along x with z at half of x, 20 units a frame, up to x = 5000, and
        // stops early once both achievements verify.
        for (int x = 0; x <= 5000 && !(wanderer.Verify() && explorer.Verify()); x += 20)
        {
            player.transform.position = new Vector3(x, 60, x / 2);
            Host.Run(1);
        }
        Assert.True(wanderer.Verify() && explorer.Verify());
        // At least 500 from home, and at least three biomes in the comma list of findBiomeList.
        Assert.True(CharPrefs.Current().GetInt("distanceFormHome") >= 500);
        Assert.True(CharPrefs.Current().GetString("findBiomeList").Split(',').Length >= 3);
    }

    [Fact]
    public void TheLastStepCompletesADailyQuestAndItsCountIsKept()
    {
        QuestManager manager = new GameObject("Quests").AddComponent<QuestManager>();
        Quest quest = new Quest { title = "Tutorial", isDaily = true, StepID = "set_plank", steps = { "set_plank", "ask_torch" } };
        // The chained assignment makes the quest both the static current quest and the manager's
        // entry under its title.
        manager.questsTitle[quest.title] = Quest.curQuest = quest;
        Quest completed = null;
        manager.OnQuestComplete += q => completed = q;

        // The first step moves StepID to ask_torch without completing the quest.
        manager.currentQuest.AdvanceNext();
        Assert.Equal("ask_torch", quest.StepID);
        Assert.Null(completed);
        // The last step completes it: the event gets the same quest and currentQuest becomes null.
        manager.currentQuest.AdvanceNext();
        Assert.Same(quest, completed);
        Assert.Null(manager.currentQuest);
        manager.Save();

        // After a restart, a manager holding a fresh quest of that title reads the saved count of
        // 1 within one frame.
        Host.Reset();
        manager = new GameObject("Quests").AddComponent<QuestManager>();
        manager.questsTitle["Tutorial"] = new Quest { title = "Tutorial", isDaily = true };
        Host.Run(1);
        Assert.Equal(1, manager.questsTitle["Tutorial"].timesCompleted);
    }

    [Fact]
    public void AnAchievementOfAnUnknownKindLoadsWithoutAGoal()
    {
        // The fly element is no goal kind that Achievement knows.
        AchieveXml xml = (AchieveXml)new XmlSerializer(typeof(AchieveXml)).Deserialize(new StringReader(
            "<achievements><achievement title=\"Flyer\"><fly height=\"100\"/><reward exp=\"10\"/></achievement></achievements>"));
        List<string> warnings = new List<string>();
        // Only warnings starting with ACHIEVEMENT are collected, and the handler is removed right
        // after the constructor, so no other log counts.
        Application.LogCallback log = (text, stack, type) => { if (type == LogType.Warning && text.StartsWith("ACHIEVEMENT")) warnings.Add(text); };
        Application.logMessageReceived += log;
        new Achievement(xml.achievements[0]);
        Application.logMessageReceived -= log;
        Assert.Equal(new[] { "ACHIEVEMENT: Flyer has no option" }, warnings);
    }
}
