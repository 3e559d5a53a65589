// Stand-in for UnityEngine.Debug: logs to the console and to the callbacks registered with Application.
using System;

namespace UnityEngine
{
    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Debug
    {
        static void Write(object message, LogType type, string stackTrace)
        {
            string text = message == null ? "Null" : message.ToString();
            Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
            Application.Report(text, stackTrace ?? Environment.StackTrace, type);
        }
        public static void Log(object message) { Write(message, LogType.Log, null); }
        /// <summary>
        /// The context is ignored; Unity uses it to highlight that object when the message is
        /// selected in the Console.
        /// </summary>
        public static void Log(object message, Object context) { Write(message, LogType.Log, null); }
        public static void LogWarning(object message) { Write(message, LogType.Warning, null); }
        public static void LogWarning(object message, Object context) { Write(message, LogType.Warning, null); }
        public static void LogError(object message) { Write(message, LogType.Error, null); }
        public static void LogError(object message, Object context) { Write(message, LogType.Error, null); }
        public static void LogException(Exception exception) { Write(exception.GetType().Name + ": " + exception.Message, LogType.Exception, exception.StackTrace ?? ""); }
        public static void LogException(Exception exception, Object context) { LogException(exception); }
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
        /// <summary>
        /// Does nothing; in the Unity editor it pauses play.
        /// </summary>
        public static void Break() { }
    }
}
