// Stand-in for Behave.Runtime.Resources and Core: the runtime's clock, log, forward clearing and tree assets.
using System;
using System.IO;
using System.Reflection;

namespace Behave.Runtime
{
    public static class Resources
    {
        public static float Time { get { return UnityEngine.Time.time; } }

        public static void LogError(string format, params object[] args)
        {
            UnityEngine.Debug.LogError(args.Length == 0 ? format : string.Format(format, args));
        }

        // Drops from a forward the handlers bound to target.
        public static void ClearDelegate<T>(ref T forward, object target) where T : Delegate
        {
            if (forward == null) return;
            foreach (Delegate d in forward.GetInvocationList())
                if (d.Target == target) forward = (T)Delegate.Remove(forward, d);
        }

        // A tree's asset embedded in the assembly, null when it holds none.
        public static byte[] GetByteResource(string name, Assembly assembly)
        {
            using (Stream stream = assembly.GetManifestResourceStream(name))
            {
                if (stream == null) return null;
                MemoryStream bytes = new MemoryStream();
                stream.CopyTo(bytes);
                return bytes.ToArray();
            }
        }
    }

    public static class Core
    {
        // Every tree calls this before it is built; this runtime has nothing to set up.
        public static void Init() { }
    }
}
