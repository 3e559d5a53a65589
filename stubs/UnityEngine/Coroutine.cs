// Stand-in for the engine's yield instructions and coroutine handle, resumed by the Host loop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        /// <summary>
        /// Only 0 or 1 here; Unity reports progress while loading, and with allowSceneActivation
        /// false holds it at 0.9 with isDone false.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
        public bool allowSceneActivation = true;
        public int priority;
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal readonly IEnumerator routine;
        internal readonly string methodName;
        internal readonly MonoBehaviour owner;
        internal Func<bool> ready;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            this.owner = owner; this.routine = routine; this.methodName = methodName;
            stack.Push(routine);
        }
        internal bool Stop() { done = true; return true; }

        // Runs the routine until it yields something to wait for, or ends.
        internal void Advance()
        {
            while (!done)
            {
                if (ready != null) { if (!ready()) return; ready = null; }
                IEnumerator top = stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { done = true; Debug.LogException(e); return; }
                if (!moved)
                {
                    stack.Pop();
                    if (stack.Count == 0) done = true;
                    continue;
                }
                object y = top.Current;
                int frame = Time.frameCount;
                if (y is WaitForSeconds w) { float until = Time.time + w.seconds; ready = () => Time.time >= until; return; }
                if (y is Coroutine c) { ready = () => c.done; continue; }
                if (y is AsyncOperation op) { ready = () => op.isDone; continue; }
                // WaitForFixedUpdate resumes with WaitForEndOfFrame, after LateUpdate; Unity
                // resumes it after the next FixedUpdate.
                if (y is WaitForEndOfFrame || y is WaitForFixedUpdate) { ready = () => Time.frameCount > frame || Host.endOfFrame; return; }
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                ready = () => Time.frameCount > frame;
                return;
            }
        }
    }
}
