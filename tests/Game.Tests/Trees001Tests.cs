/*
 * Ticks the worm tree with a recording agent through three phases: wandering, chasing and
 * attacking once a target is in range, and the death sequence once Alive is false.
 */
using System.Collections.Generic;
using Behave.Runtime;
using Xunit;

public class Trees001Tests : GameTest
{
    [Fact]
    public void WormBehaviourWandersChasesAttacksAndDies()
    {
        RecordingAgent agent = RecordingAgent.Create();
        Tree tree = BLBehaviourLibrary.InstantiateTree(BLBehaviourLibrary.TreeType.MOB_WormBehaviour, agent);
        RecordingAgent.InOrder(agent.Run(tree, 6), "StartAnimation:run", "WalkRandomDir", "Stop");

        // With a target in range, ten ticks chase and attack without any random walk.
        agent.InRange = true;
        List<string> calls = agent.Run(tree, 10);
        RecordingAgent.InOrder(calls, "SeekTarget", "Attack");
        Assert.DoesNotContain("WalkRandomDir", calls);

        agent.Alive = false;
        RecordingAgent.InOrder(agent.Run(tree, 20), "NotifyDeath", "Destroy");
    }
}
