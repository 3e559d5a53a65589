using System;
using System.Linq;
using Syravia.Terrain.chunk;
using UnityEngine;

partial class Program
{
    // Achievements in a scene of their own: the manager keeps to Creative worlds (IfNotCreative), a mode the game sells,
    // so in the start's Survival world it is removed and loads nothing.
    static void Achievements()
    {
        Application.LoadLevel("Achievements");
        Host.Step(0.05f);
        TerrainLoader.GlobalPersistence = new MemoryWorldPersistence("achieve") { Mode = WorldMode.Survival };
        var manager = Scene<AchievementManager>(m => m.achievementsList = new[] { Achievement.Category.Creative, Achievement.Category.Combat, Achievement.Category.Player }
            .Select(c => new AchievementManager.AchieveData { category = c, achievements = Resources.Load<TextAsset>("Achievements/" + c) }).ToList());
        Host.Run(3);
        Console.WriteLine("achievements in a Survival world: manager " + (manager ? "loaded " + AchievementManager.achievements.Count + " categories" : "removed"));
    }
}
