/*
 * Checks how a Behave tree from the eagle library calls its agent. Recorder logs each handler call
 * under the name of the active node, so a test can compare one tick's calls with the expected
 * order. Its generic Tick succeeds, while Wait stays Running and asks the tree to reset on its
 * second tick; this shows a running action resuming and a requested reset taking effect. A second
 * test feeds TickAgent an ID no node has and expects a logged error and Failure.
 */
using System.Collections.Generic;
using Behave.Runtime;
using UnityEngine;
using Xunit;

public class BehaveRuntimeTests : GameTest
{
    // Records the handler calls a tree makes; the flying check fails, Wait runs and asks for a reset on its second tick.
    class Recorder : BABehaviourLibrary_BehaviourImpl
    {
        public readonly List<string> calls = new List<string>();
        int waits;

        /// <summary>
        /// An action ID is named through ActionType, any other ID through DecoratorType.
        /// </summary>
        static string Node(Tree sender)
        {
            int id = sender.ActiveID;
            return BLBehaviourLibraryByrds.IsAction(id) ? ((BLBehaviourLibraryByrds.ActionType)id).ToString() : ((BLBehaviourLibraryByrds.DecoratorType)id).ToString();
        }
        /// <summary>
        /// Every node without its own override is recorded and succeeds.
        /// </summary>
        public override BehaveResult Tick(Tree sender) { calls.Add(Node(sender)); return BehaveResult.Success; }
        /// <summary>
        /// Resets are recorded with the node's name, e.g. reset Stop.
        /// </summary>
        public override void Reset(Tree sender) { calls.Add("reset " + Node(sender)); }
        public override BehaveResult TickIfFlyingDecorator(Tree sender) { calls.Add("IfFlying"); return BehaveResult.Failure; }
        public override BehaveResult InitWaitAction(Tree sender) { calls.Add("init Wait " + sender.ActiveFloatParameter); return BehaveResult.Running; }
        public override BehaveResult TickWaitAction(Tree sender)
        {
            calls.Add("Wait");
            // waits reaches 2 on Wait's second tick, the third tree tick, and only then asks for a
            // reset. Later ticks count 3, 4 and so on, so no further reset comes from here.
            if (++waits == 2) sender.Reset();
            return BehaveResult.Running;
        }
    }

    [Fact]
    public void TreeCallsTheAgentInNodeOrder()
    {
        Recorder agent = new GameObject("Eagle").AddComponent<Recorder>();
        Tree tree = BLBehaviourLibraryByrds.InstantiateTree(BLBehaviourLibraryByrds.TreeType.FLYING_EagleBehaviour, agent);
        // Type gives back the tree type a tree was made from.
        Assert.Equal(BLBehaviourLibraryByrds.TreeType.FLYING_EagleBehaviour, BLBehaviourLibraryByrds.Type(tree));

        // Decorators WhileAlive, WhileTargetNotInRange and IfNotFlying let the wander subtree run: its sequence Stop, idle animation, Wait.
        string[] guards = { "WhileAlive", "WhileTargetNotInRange", "IfNotFlying" };
        // The first tick runs Stop and resets it, and the tree still reports Running.
        Assert.Equal(BehaveResult.Running, tree.Tick());
        Assert.Equal(new List<string>(guards) { "Stop", "reset Stop" }, agent.calls);
        agent.calls.Clear();
        Assert.Equal(BehaveResult.Running, tree.Tick());
        // Wait's init gets its float parameter, 2, from the tree, then Wait ticks once.
        Assert.Equal(new List<string>(guards) { "StartAnimation", "reset StartAnimation", "init Wait 2", "Wait" }, agent.calls);
        agent.calls.Clear();

        // The running Wait resumes without a new init; the reset it asks for runs after the tick, and the next tick starts over.
        Assert.Equal(BehaveResult.Running, tree.Tick());
        Assert.Equal(new List<string>(guards) { "Wait", "reset WhileAlive", "reset WhileTargetNotInRange", "reset IfNotFlying", "reset Wait" }, agent.calls);
        agent.calls.Clear();
        tree.Tick();
        // After the reset, the next tick starts over at Stop.
        Assert.Equal(new List<string>(guards) { "Stop", "reset Stop" }, agent.calls);
    }

    [Fact]
    public void UnknownNodeIdIsLoggedAndFails()
    {
        string logged = null;
        Application.LogCallback log = (text, stack, type) => { if (type == LogType.Error) logged = text; };
        Application.logMessageReceived += log;
        try
        {
            Tree tree = BLBehaviourLibraryByrds.InstantiateTree(BLBehaviourLibraryByrds.TreeType.FLYING_EagleWander, new GameObject("Eagle").AddComponent<BABehaviourLibrary_BehaviourImpl>());
            // 99 is no node ID of the library, so TickAgent logs the error and returns Failure.
            // The finally unhooks the handler even when an assert fails.
            Assert.Equal(BehaveResult.Failure, tree.TickAgent(99, true, tree, string.Empty, 0f));
            Assert.Equal("Tree evaluation error: Invalid ID: 99", logged);
        }
        finally { Application.logMessageReceived -= log; }
    }
}
