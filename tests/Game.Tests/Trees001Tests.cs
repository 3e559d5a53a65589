using System;
using System.Collections.Generic;
using Behave.Runtime;
using UnityEngine;
using Xunit;

public class Trees001Tests : GameTest
{
    // Answers the conditions from its fields; every action it has no handler for lands in Tick, which records it.
    class RecordingAgent : BABehaviourLibrary_BehaviourImpl
    {
        public bool alive = true, inRange;
        public readonly List<string> calls = new List<string>();

        public override BehaveResult Tick(Tree sender)
        {
            if (BLBehaviourLibrary.IsAction(sender.ActiveID))
                calls.Add((BLBehaviourLibrary.ActionType)sender.ActiveID + " " + sender.ActiveStringParameter);
            return BehaveResult.Success;
        }
        public override int SelectTopPriority(Tree sender, params int[] IDs) { return IDs[1]; }
        static BehaveResult While(bool holds) { return holds ? BehaveResult.Running : BehaveResult.Failure; }
        public override BehaveResult TickWhileAliveDecorator(Tree sender) { return While(alive); }
        public override BehaveResult TickWhileNotCreativeDecorator(Tree sender) { return While(true); }
        public override BehaveResult TickWhileTargetNotInRangeDecorator(Tree sender) { return While(!inRange); }
        public override BehaveResult TickWhileTargetInRangeDecorator(Tree sender) { return While(inRange); }
        public override BehaveResult TickWhileHealthDecorator(Tree sender) { return While(true); }
        public override BehaveResult TickWhileNotHealthDecorator(Tree sender) { return While(false); }
    }

    [Fact]
    public void WormBehaviourWandersChasesAttacksAndDies()
    {
        var agent = new GameObject("Worm").AddComponent<RecordingAgent>();
        Tree tree = BLBehaviourLibrary.InstantiateTree(BLBehaviourLibrary.TreeType.MOB_WormBehaviour, agent);
        for (int i = 0; i < 6; i++) Assert.Equal(BehaveResult.Running, tree.Tick());
        Assert.Equal(new[] { "StartAnimation run", "WalkRandomDir ", "Stop " }, agent.calls.GetRange(0, 3));

        agent.calls.Clear();
        agent.inRange = true;
        for (int i = 0; i < 10; i++) tree.Tick();
        int seek = agent.calls.IndexOf("SeekTarget ");
        Assert.True(seek >= 0 && agent.calls.IndexOf("Attack ") > seek);
        Assert.DoesNotContain("WalkRandomDir ", agent.calls);

        agent.calls.Clear();
        agent.alive = false;
        BehaveResult result = BehaveResult.Running;
        for (int i = 0; i < 20 && result == BehaveResult.Running; i++) result = tree.Tick();
        Assert.Equal(BehaveResult.Success, result);
        Assert.True(agent.calls.IndexOf("NotifyDeath ") >= 0 && agent.calls.IndexOf("NotifyDeath ") < agent.calls.IndexOf("Destroy "));
    }

    [Fact]
    public void EveryTreeTypeMakesItsTree()
    {
        var agent = new GameObject("Mob").AddComponent<RecordingAgent>();
        foreach (BLBehaviourLibrary.TreeType type in Enum.GetValues(typeof(BLBehaviourLibrary.TreeType)))
            if (type != BLBehaviourLibrary.TreeType.Unknown)
                Assert.Equal(type, BLBehaviourLibrary.Type(BLBehaviourLibrary.InstantiateTree(type, agent)));
    }
}
