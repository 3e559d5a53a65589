// Stand-ins for UnityEngine.Handheld, Gizmos and Profiler (no device, no editor view).
using System;

namespace UnityEngine
{
    public static class Handheld { public static void Vibrate() { } }
    public static class Gizmos { public static void DrawWireCube(Vector3 center, Vector3 size) { } }
    public static class Profiler { public static uint usedHeapSize { get { return (uint)Math.Min(GC.GetTotalMemory(false), uint.MaxValue); } } }
}
