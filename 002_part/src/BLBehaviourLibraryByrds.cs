/*
 * Catalogs the actions, decorators and trees of one behaviour library and converts between tree
 * kinds and tree objects. InstantiateTree builds the generated tree class for a TreeType, and Type
 * maps a tree object back to its TreeType; both use the same index order, T0 through T14. IsAction
 * and IsDecorator classify the integer ids that trees report. This works because the action
 * numbers and decorator numbers do not overlap.
 */
using Behave.Runtime;
using System;

public class BLBehaviourLibraryByrds
{
  /// <summary>
  /// Numbered from 1, so the entries run 1 through 13 with Unknown last at 13. These are the ids
  /// trees pass to TickAgent, e.g. Stop is 9 and Destroy is 2.
  /// </summary>
  public enum ActionType
  {
    AdjustExperience = 1,
    Destroy,
    DieEffect,
    EvadeTarget,
    Fly,
    FlyRandomDir,
    NotifyDeath,
    StartAnimation,
    Stop,
    StopFlying,
    Wait,
    WalkRandomDir,
    Unknown
  }

  public enum ContextType
  {
    Unknown = 1
  }

  /// <summary>
  /// Starts at 14, right after the action numbers, giving 14 through 22, so one int can hold either
  /// kind without ambiguity.
  /// </summary>
  public enum DecoratorType
  {
    Duration = 14,
    IfFlying,
    IfGrounded,
    IfNotFlying,
    IfRandom,
    WhileAlive,
    WhileTargetInRange,
    WhileTargetNotInRange,
    Unknown
  }

  public enum PriorityType
  {
    PriorityOutput1,
    PriorityOutput2,
    PriorityOutput3,
    Unknown
  }

  /// <summary>
  /// Listed in the same order as the tree classes: the Nth entry counting from zero is built by
  /// BTBehaviourLibraryByrdsTN, e.g. FLYING_EggPhenix (6) by T6.
  /// </summary>
  public enum TreeType
  {
    FLYING_Death,
    FLYING_EagleBehaviour,
    FLYING_EagleEvadeFly,
    FLYING_EagleWander,
    FLYING_EagleWanderFly,
    FLYING_EggDeath,
    FLYING_EggPhenix,
    FLYING_RavenBehaviour,
    FLYING_RavenEvadeFly,
    FLYING_RavenWander,
    FLYING_RavenWanderFly,
    FLYING_WrenBehaviour,
    FLYING_WrenEvadeFly,
    FLYING_WrenWander,
    FLYING_WrenWanderFly,
    Unknown
  }

  /// <summary>
  /// Passes the agent to the one-argument constructor of the matching tree. Unknown, or any value
  /// outside the listed cases, returns null, so callers must check the result.
  /// </summary>
  public static Tree InstantiateTree(TreeType treeType, IAgent agent)
  {
    switch (treeType)
    {
      case TreeType.FLYING_Death:
        return new BTBehaviourLibraryByrdsT0(agent);
      case TreeType.FLYING_EagleBehaviour:
        return new BTBehaviourLibraryByrdsT1(agent);
      case TreeType.FLYING_EagleEvadeFly:
        return new BTBehaviourLibraryByrdsT2(agent);
      case TreeType.FLYING_EagleWander:
        return new BTBehaviourLibraryByrdsT3(agent);
      case TreeType.FLYING_EagleWanderFly:
        return new BTBehaviourLibraryByrdsT4(agent);
      case TreeType.FLYING_EggDeath:
        return new BTBehaviourLibraryByrdsT5(agent);
      case TreeType.FLYING_EggPhenix:
        return new BTBehaviourLibraryByrdsT6(agent);
      case TreeType.FLYING_RavenBehaviour:
        return new BTBehaviourLibraryByrdsT7(agent);
      case TreeType.FLYING_RavenEvadeFly:
        return new BTBehaviourLibraryByrdsT8(agent);
      case TreeType.FLYING_RavenWander:
        return new BTBehaviourLibraryByrdsT9(agent);
      case TreeType.FLYING_RavenWanderFly:
        return new BTBehaviourLibraryByrdsT10(agent);
      case TreeType.FLYING_WrenBehaviour:
        return new BTBehaviourLibraryByrdsT11(agent);
      case TreeType.FLYING_WrenEvadeFly:
        return new BTBehaviourLibraryByrdsT12(agent);
      case TreeType.FLYING_WrenWander:
        return new BTBehaviourLibraryByrdsT13(agent);
      case TreeType.FLYING_WrenWanderFly:
        return new BTBehaviourLibraryByrdsT14(agent);
    }
    return null;
  }

  /// <summary>
  /// Tests the runtime class of the tree against each generated class in turn. A null tree, or a
  /// tree of any other class, fails every test and yields Unknown.
  /// </summary>
  public static TreeType Type(Tree tree)
  {
    if (tree is BTBehaviourLibraryByrdsT0)
    {
      return TreeType.FLYING_Death;
    }
    if (tree is BTBehaviourLibraryByrdsT1)
    {
      return TreeType.FLYING_EagleBehaviour;
    }
    if (tree is BTBehaviourLibraryByrdsT2)
    {
      return TreeType.FLYING_EagleEvadeFly;
    }
    if (tree is BTBehaviourLibraryByrdsT3)
    {
      return TreeType.FLYING_EagleWander;
    }
    if (tree is BTBehaviourLibraryByrdsT4)
    {
      return TreeType.FLYING_EagleWanderFly;
    }
    if (tree is BTBehaviourLibraryByrdsT5)
    {
      return TreeType.FLYING_EggDeath;
    }
    if (tree is BTBehaviourLibraryByrdsT6)
    {
      return TreeType.FLYING_EggPhenix;
    }
    if (tree is BTBehaviourLibraryByrdsT7)
    {
      return TreeType.FLYING_RavenBehaviour;
    }
    if (tree is BTBehaviourLibraryByrdsT8)
    {
      return TreeType.FLYING_RavenEvadeFly;
    }
    if (tree is BTBehaviourLibraryByrdsT9)
    {
      return TreeType.FLYING_RavenWander;
    }
    if (tree is BTBehaviourLibraryByrdsT10)
    {
      return TreeType.FLYING_RavenWanderFly;
    }
    if (tree is BTBehaviourLibraryByrdsT11)
    {
      return TreeType.FLYING_WrenBehaviour;
    }
    if (tree is BTBehaviourLibraryByrdsT12)
    {
      return TreeType.FLYING_WrenEvadeFly;
    }
    if (tree is BTBehaviourLibraryByrdsT13)
    {
      return TreeType.FLYING_WrenWander;
    }
    if (tree is BTBehaviourLibraryByrdsT14)
    {
      return TreeType.FLYING_WrenWanderFly;
    }
    return TreeType.Unknown;
  }

  /// <summary>
  /// True for 1 through 13, the whole ActionType range including its Unknown entry; for example 9
  /// counts as an action while 14 does not.
  /// </summary>
  public static bool IsAction(int id)
  {
    return id >= 1 && id <= 13;
  }

  /// <summary>
  /// True for 14 through 22, the whole DecoratorType range, so this and IsAction never both hold
  /// for the same id.
  /// </summary>
  public static bool IsDecorator(int id)
  {
    return id >= 14 && id <= 22;
  }
}
