// Stand-ins for UnityEngine.Input and KeyCode: no device, so no key is ever down.
namespace UnityEngine
{
    public static class Input
    {
        public static bool GetKey(KeyCode key) { return false; }
        public static bool GetKeyDown(KeyCode key) { return false; }
        public static string[] GetJoystickNames() { return new string[0]; }
    }

    public enum KeyCode
    {
        Pause = 19, PageUp = 280, PageDown = 281, Home = 278, End = 279, Insert = 277, Delete = 127,
        LeftBracket = 91, RightBracket = 93, N = 110, KeypadDivide = 267,
        Numlock = 300, ScrollLock = 302, LeftShift = 304, LeftControl = 306
    }
}
