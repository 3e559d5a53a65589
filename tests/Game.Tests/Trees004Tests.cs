/*
 * Runs the spider and dragon pet trees with an agent that also answers player-distance,
 * target-kind and height conditions. The pet first follows the player while the target is out of
 * range, then chases and attacks a mob target, and finally dies, losing pet experience.
 */
using Behave.Runtime;
using UnityEngine;
using Xunit;
using Lib = BLBehaviourLibraryPets;

public class Trees004Tests : GameTest
{
    /// <summary>The recording agent, also answering the pet's player and loot conditions.</summary>
    class PetAgent : RecordingAgent
    {
        /// <summary>
        /// At 28 units the player starts outside the follow range, so the pet runs its follow
        /// action.
        /// </summary>
        public float PlayerDistance = 28;

        public override BehaveResult Tick(Tree sender)
        {
            BehaveResult result = base.Tick(sender);
            // The last recorded name is the node just ticked, so these cases override the base
            // answer for the pet's own conditions.
            switch (Calls[Calls.Count - 1])
            {
                // The node's float parameter is the range. A distance of 5 is inside it, and a
                // distance of 28 falls outside the range these trees use.
                case "WhilePlayerInRange": return PlayerDistance <= sender.ActiveFloatParameter ? BehaveResult.Running : BehaveResult.Failure;
                case "WhilePlayerNotInRange": return PlayerDistance > sender.ActiveFloatParameter ? BehaveResult.Running : BehaveResult.Failure;
                case "WhileTargetIsMob": return BehaveResult.Running;
                case "WhileTargetIsLoot": case "IfPlayerHigh": case "IfTargetHigh": return BehaveResult.Failure;
            }
            return result;
        }
    }

    [Theory]
    [InlineData(Lib.TreeType.SPIDER_SpiderBehaviour, "SeekPlayer", "SeekTarget")]
    [InlineData(Lib.TreeType.FLYING_DragonBehaviour, "DragonSeekPlayer", "DragonSeekTarget")]
    public void PetFollowsChasesAttacksAndDies(Lib.TreeType type, string follow, string seek)
    {
        PetAgent agent = new GameObject("Pet").AddComponent<PetAgent>();
        Tree tree = Lib.InstantiateTree(type, agent);
        RecordingAgent.InOrder(agent.Run(tree, 6), "WhilePlayerNotInRange", "WhilePlayerInRange", follow, follow);
        // The player is brought close and a target comes into range, which moves the pet from
        // following to fighting.
        agent.PlayerDistance = 5;
        agent.InRange = true;
        RecordingAgent.InOrder(agent.Run(tree, 12), "WhileTargetInRange", "WhileTargetIsMob", seek, "Stop", "Attack");
        agent.Alive = false;
        RecordingAgent.InOrder(agent.Run(tree, 10), "Stop", "DieEffect", "NotifyDeath", "PetLoseExperience", "Wait", "Destroy");
    }
}
