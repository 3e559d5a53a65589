// Stand-ins for UnityEngine.Social and UnityEngine.SocialPlatforms: no platform is signed in, so no achievement is loaded.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        public static void LoadAchievements(Action<IAchievement[]> callback) { callback(new IAchievement[0]); }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface IAchievement
    {
        string id { get; }
        double percentCompleted { get; }
        bool completed { get; }
        DateTime lastReportedDate { get; }
    }
}
