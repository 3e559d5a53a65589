using System;
using System.Diagnostics;

namespace Syravia.Performance
{
    /// <summary>
    /// Times the block of a using statement and logs how long it took.
    /// </summary>
    public class TimeCounter : IDisposable
    {
        readonly string name;
        readonly Stopwatch watch = Stopwatch.StartNew();

        public TimeCounter(string name)
        {
            this.name = name;
        }

        public void Dispose()
        {
            Dbg.DEBUG_MSG(string.Format("{0}: {1} ms", name, watch.ElapsedMilliseconds));
        }
    }
}
