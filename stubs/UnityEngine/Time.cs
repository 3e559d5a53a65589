// Stand-in for UnityEngine.Time: follows the Host loop's frames.
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float fixedDeltaTime = 0.02f;
        public static float timeScale = 1f;
        public static int frameCount { get; internal set; }
        public static float realtimeSinceStartup { get { return (float)Host.Clock.Elapsed.TotalSeconds; } }
        public static float unscaledDeltaTime { get; internal set; }
    }
}
