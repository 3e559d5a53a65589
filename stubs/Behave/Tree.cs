// Stand-in for Behave.Runtime.Tree: the base of the generated trees (they hold the nodes; this binds the agent and its handlers).
using System;
using System.Reflection;

namespace Behave.Runtime
{
    public abstract class Tree
    {
        IAgent agent;

        public abstract Type LibraryActions { get; }
        public abstract bool TickActive { get; }
        public abstract int ActiveContext { get; set; }
        public abstract float Frequency { get; }
        public abstract int ActiveID { get; }
        public abstract string ActiveStringParameter { get; }
        public abstract float ActiveFloatParameter { get; }
        public abstract IAgent ActiveAgent { get; }
        public abstract object ActiveData { get; }
        public abstract int LastTicked { get; }
        public abstract int LastTickedAction { get; set; }
        public abstract int LastTickedDecorator { get; set; }
        public abstract float LastTickTime { get; }
        public abstract string Name { get; }
        public abstract int ActiveComponent { get; }
        public abstract bool TickInit { get; }
        public abstract Tree ActiveReferenceTree { get; }
        public abstract int DataSize { get; }
        public abstract bool DebugAvailable { get; }
        public abstract byte[] AssetData { get; }
        public abstract bool Plugged { get; set; }

        public abstract BehaveResult Tick(IAgent agent, Tree sender, object data);
        public abstract void Reset(IAgent agent, Tree sender, object data);
        public abstract BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter);
        public abstract void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter);
        public abstract bool SetInitForward(int id, TickForward init);
        public abstract bool SetTickForward(int id, TickForward tick);
        public abstract bool SetResetForward(int id, ResetForward reset);
        public abstract void ReflectForwards(object target);
        public abstract void ResetForwards(object target);

        // Given by the debugger when it registers the tree; 0 until then.
        public int ID { get; internal set; }

        protected void Init(IAgent agent) { this.agent = agent; }

        // A root tree is its own sender and runs for the agent it was built with.
        public BehaveResult Tick() { return Tick(agent, this, null); }
        public void Reset() { Reset(agent, this, null); }

        // Binds the target's "Init"+name, "Tick"+name (BehaveResult M(Tree)) and "Reset"+name (void M(Tree)) to node id; a missing one leaves its forward null.
        protected void ReflectForwards(object target, int id, string name)
        {
            SetInitForward(id, (TickForward)Bind(target, "Init" + name, typeof(TickForward)));
            SetTickForward(id, (TickForward)Bind(target, "Tick" + name, typeof(TickForward)));
            SetResetForward(id, (ResetForward)Bind(target, "Reset" + name, typeof(ResetForward)));
        }

        static Delegate Bind(object target, string name, Type forward)
        {
            Type returns = forward.GetMethod("Invoke").ReturnType;
            // The most derived declaration wins, so a method that hides the agent base's one is bound.
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, new[] { typeof(Tree) }, null);
                if (m != null && m.ReturnType == returns) return Delegate.CreateDelegate(forward, target, m);
            }
            return null;
        }
    }
}
