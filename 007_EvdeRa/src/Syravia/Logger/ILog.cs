/*
 * Logging calls that LogManager.GetLogger returns; format strings follow string.Format rules.
 */
using System;

namespace Syravia.Logger
{
    public interface ILog
    {
        void InfoFormat(string format, params object[] args);
        void ErrorFormat(string format, params object[] args);
        void Error(object message);
        void Error(object message, Exception e);
    }
}
