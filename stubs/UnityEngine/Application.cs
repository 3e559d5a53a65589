// Stand-in for UnityEngine.Application: folders from settings, level loading (no scenes), the log callback.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, OSXDashboardPlayer = 4, WindowsWebPlayer = 5, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, WP8Player = 20 }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>No device here: the network (127.0.0.1 at least) is always reachable.</summary>
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        static LogCallback registered;
        public static event LogCallback logMessageReceived;

        /// <summary>The folder in GAME_DATA_PATH, else a folder under the temp folder.</summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
                if (string.IsNullOrEmpty(path)) path = Path.Combine(Path.GetTempPath(), "game-data");
                Directory.CreateDirectory(path);
                return path;
            }
        }
        public static string dataPath { get { return persistentDataPath; } }
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static bool isPlaying = true;
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        public static string loadedLevelName { get; internal set; } = "";
        public static int loadedLevel { get; internal set; }
        public static bool isLoadingLevel { get { return Host.pendingLevel != null; } }
        public static int targetFrameRate = -1;
        public static bool runInBackground;

        /// <summary>Scenes are engine assets and are not here: loading one records its name and drops the objects not kept across loads.</summary>
        public static void LoadLevel(string name) { Host.pendingLevel = name; }
        public static void LoadLevel(int index) { loadedLevel = index; LoadLevel("Level" + index); }
        public static AsyncOperation LoadLevelAsync(string name)
        {
            LoadLevel(name);
            return new AsyncOperation { isDone = true };
        }

        public static void RegisterLogCallback(LogCallback handler) { registered = handler; }
        public static void RegisterLogCallbackThreaded(LogCallback handler) { registered = handler; }
        internal static void Report(string condition, string stackTrace, LogType type)
        {
            // the engine ignores what a log handler throws
            try { registered?.Invoke(condition, stackTrace, type); logMessageReceived?.Invoke(condition, stackTrace, type); }
            catch (Exception) { }
        }
    }
}
