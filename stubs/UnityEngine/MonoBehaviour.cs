// Stand-in for UnityEngine.MonoBehaviour: a script component run by the Host loop (lifecycle, coroutines, Invoke).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal readonly List<Host.Invocation> invocations = new List<Host.Invocation>();
        public bool useGUILayout = true;

        public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine, null); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            IEnumerator routine = Host.Invoke(this, methodName, value, true) as IEnumerator;
            return routine == null ? null : Host.StartCoroutine(this, routine, methodName);
        }
        public void StopCoroutine(string methodName) { coroutines.RemoveAll(c => c.methodName == methodName && c.Stop()); }
        public void StopCoroutine(IEnumerator routine) { coroutines.RemoveAll(c => c.routine == routine && c.Stop()); }
        public void StopCoroutine(Coroutine routine) { coroutines.RemoveAll(c => c == routine && c.Stop()); }
        public void StopAllCoroutines() { coroutines.RemoveAll(c => c.Stop()); }

        public void Invoke(string methodName, float time) { invocations.Add(new Host.Invocation(methodName, Time.time + time, -1f)); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { invocations.Add(new Host.Invocation(methodName, Time.time + time, repeatRate)); }
        public void CancelInvoke() { invocations.Clear(); }
        public void CancelInvoke(string methodName) { invocations.RemoveAll(i => i.method == methodName); }
        public bool IsInvoking() { return invocations.Count > 0; }
        public bool IsInvoking(string methodName) { return invocations.Exists(i => i.method == methodName); }

        public static void print(object message) { Debug.Log(message); }
    }
}
