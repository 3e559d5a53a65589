/*
 * Runs the eagle and raven trees through idling, flying off, evading a target in range and dying.
 * Each bird has its own idle and flight animation names. A second test checks that every tree type
 * maps back to its type, and that Unknown builds no tree.
 */
using System;
using Behave.Runtime;
using Xunit;
using B = BLBehaviourLibraryByrds;

public class Trees002Tests : GameTest
{
    [Theory]
    [InlineData(B.TreeType.FLYING_EagleBehaviour, "WLObjEagle_Idle", "WLObjEagle_Flyding")]
    [InlineData(B.TreeType.FLYING_RavenBehaviour, "WLObjRaven_Idle", "WLObjRaven_Flying")]
    public void BirdWandersFliesOffEvadesAndDies(B.TreeType type, string idle, string fly)
    {
        RecordingAgent agent = RecordingAgent.Create();
        Tree tree = B.InstantiateTree(type, agent);
        RecordingAgent.InOrder(agent.Run(tree, 6), "Stop", "StartAnimation:" + idle, "Wait");
        // Random makes IfRandom succeed, so the bird takes the flying branch and later lands
        // through IfGrounded and StopFlying.
        agent.Random = true;
        RecordingAgent.InOrder(agent.Run(tree, 16), "IfRandom", "Fly", "IfFlying", "StartAnimation:" + fly, "FlyRandomDir", "IfGrounded", "StopFlying");
        agent.InRange = true;
        RecordingAgent.InOrder(agent.Run(tree, 8), "Fly", "IfFlying", "StartAnimation:" + fly, "EvadeTarget");
        agent.Alive = false;
        RecordingAgent.InOrder(agent.Run(tree, 10), "Stop", "StopFlying", "DieEffect", "NotifyDeath", "Destroy");
    }

    [Fact]
    public void EveryTreeTypeRoundTrips()
    {
        RecordingAgent agent = RecordingAgent.Create();
        foreach (B.TreeType type in Enum.GetValues(typeof(B.TreeType)))
            if (type != B.TreeType.Unknown) Assert.Equal(type, B.Type(B.InstantiateTree(type, agent)));
        Assert.Null(B.InstantiateTree(B.TreeType.Unknown, agent));
    }
}
