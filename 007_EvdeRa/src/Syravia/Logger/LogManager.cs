using System;

namespace Syravia.Logger
{
    /// <summary>
    /// Hands out named loggers that write through the game's log (Dbg), so its level applies.
    /// </summary>
    public static class LogManager
    {
        public static ILog GetLogger(Type type)
        {
            return new Log(type.Name);
        }

        class Log : ILog
        {
            readonly string name;

            internal Log(string name) { this.name = name; }

            public void InfoFormat(string format, params object[] args) { Dbg.DEBUG_MSG(name + ": " + string.Format(format, args)); }
            public void ErrorFormat(string format, params object[] args) { Dbg.ERROR_MSG(name + ": " + string.Format(format, args)); }
            public void Error(object message) { Dbg.ERROR_MSG(name + ": " + message); }
            public void Error(object message, Exception e) { Dbg.ERROR_MSG(name + ": " + message + " " + e); }
        }
    }
}
