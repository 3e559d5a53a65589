/*
 * Maps behaviour-tree kinds to tree objects and back, and sorts numeric node ids into actions and
 * decorators. A caller passes a TreeType and an agent to InstantiateTree, which builds the
 * matching BTBehaviourLibraryT class. Type does the reverse: it reads a built tree's class and
 * returns its TreeType. The enums share one number scheme with IsAction and IsDecorator: actions
 * use 1 to 35 and decorators use 36 to 59, so an id can be classified without knowing its enum. No
 * instance state is kept; every member is static or a nested enum.
 */
using System;
using Behave.Runtime;
using UnityEngine;

/// <summary>
/// Only nested enums and static members; nothing here needs an instance, and no state is shared
/// between calls.
/// </summary>
public class BLBehaviourLibrary
{
	/// <summary>
	/// Action ids start at 1 and run without gaps to 35, which is the range IsAction tests for.
	/// </summary>
	public enum ActionType
	{
		AdjustExperience = 1,
		AnimateWizard = 2,
		Attack = 3,
		AttackMechRocket = 4,
		AttackSnowballs = 5,
		AttackWizard = 6,
		Destroy = 7,
		DieEffect = 8,
		DieForMother = 9,
		DragonSeekPlayer = 10,
		DragonSeekTarget = 11,
		EvadeTarget = 12,
		FacePlayer = 13,
		FlyRandomDirHorisontal = 14,
		IsAlive = 15,
		Jump = 16,
		JumpTowardTarget = 17,
		LookAtTarget = 18,
		NotifyDeath = 19,
		PetExperience = 20,
		PetLoseExperience = 21,
		RandomRotate = 22,
		SeekPlayer = 23,
		SeekTarget = 24,
		SendMessage = 25,
		SpawnChild = 26,
		StartAnimation = 27,
		StartAnimationOnce = 28,
		Stop = 29,
		TeleportFromTarget = 30,
		TeleportToPlayer = 31,
		TeleportToTarget = 32,
		Wait = 33,
		WalkRandomDir = 34,
		/// <summary>
		/// The value 35 is still inside the 1 to 35 range that IsAction accepts.
		/// </summary>
		Unknown = 35
	}

	/// <summary>
	/// Values are implicit, from 0 for DECORATION_Death to 48 for MOB_WormWander, and each value N
	/// is paired with class BTBehaviourLibraryTN. For example, MOB_GoldenSpiderBehaviour is 20 and
	/// builds BTBehaviourLibraryT20. Inserting or reordering members shifts every later number and
	/// breaks that pairing.
	/// </summary>
	public enum TreeType
	{
		DECORATION_Death,
		DECORATION_Lizard,
		DECORATION_TeleportToPlayer,
		DECORATION_Wander,
		HORSE_Death,
		HORSE_Evade,
		HORSE_HorseBehaviour,
		HORSE_Wander,
		MOB_AngelGhostsAttack,
		MOB_AngelGhostsBehaviour,
		MOB_AngelGhostsChase,
		MOB_AngelGhostsDeath,
		MOB_AngelGhostsFacePlayer,
		MOB_AngelGhostsWander,
		MOB_GoblinAgressive,
		MOB_GoblinBehaviour,
		MOB_GoblinChase,
		MOB_GoblinDeath,
		MOB_GoblinEvade,
		MOB_GoblinWander,
		MOB_GoldenSpiderBehaviour,
		MOB_HugoAgressive,
		MOB_HugoBehaviour,
		MOB_HugoChase,
		MOB_HugoDeath,
		MOB_HugoEvade,
		MOB_HugoWander,
		MOB_InsectBehaviour,
		MOB_InsectChase,
		MOB_InsectDeath,
		MOB_InsectEvade,
		MOB_InsectWander,
		MOB_SkeletonsBehaviour,
		MOB_SkeletonsChase,
		MOB_SkeletonsDeath,
		MOB_SkeletonsEvade,
		MOB_SkeletonsHit,
		MOB_SkeletonsWander,
		MOB_SpiderBehaviour,
		MOB_SpiderChase,
		MOB_SpiderDeath,
		MOB_SpiderEvade,
		MOB_SpiderWander,
		MOB_Unused,
		MOB_WormBehaviour,
		MOB_WormChase,
		MOB_WormDeath,
		MOB_WormEvade,
		MOB_WormWander,
		/// <summary>
		/// At 49, this is the value Type returns for a tree it does not recognise. It has no case
		/// in either InstantiateTree overload, so both return null for it.
		/// </summary>
		Unknown

	}

	/// <summary>
	/// Numbered from 1, so a default-initialised ContextType holds 0, which names neither member.
	/// </summary>
	public enum ContextType
	{
		WhileNotHitSeq = 1,
		Unknown = 2
	}

	/// <summary>
	/// Implicit values run from 0 to 19. Members such as Walk and walk, or Idle and idle, differ
	/// only in letter case, and they are separate values.
	/// </summary>
	public enum PriorityType
	{
		PriorityOutput1 = 0,
		PriorityOutput2,
		PriorityOutput3,
		PriorityOutput4,
		Walk,
		P1,
		P2,
		P3,
		P4,
		Idle,
		Wait,
		Dance,
		emotion,
		rotate,
		walk,
		jump,
		taunt,
		idle,
		jump_rotate,
		Unknown
	}

	/// <summary>
	/// Numbering starts at 36, just after the last action id, so action and decorator ids never
	/// overlap. Counting on from Duration = 36 puts WhileTargetNotInRange at 58 and Unknown at 59,
	/// the top of IsDecorator's range.
	/// </summary>
	public enum DecoratorType
	{
		Duration = 36,
		IfCanAttack,
		IfMobHigh,
		IfPlayerHigh,
		IfRandom,
		IfTargetHigh,
		WhileAlive,
		WhileAngry,
		WhileHaveRockets,
		WhileHealth,
		WhileNotAngry,
		WhileNotCreative,
		WhileNotHealth,
		WhileNotHit,
		WhileNotSpendTime,
		WhilePlayerInRange,
		WhilePlayerNotInRange,
		WhileSpendTime,
		WhileTargetInRange,
		WhileTargetIsLoot,
		WhileTargetIsMob,
		WhileTargetIsPlayer,
		WhileTargetNotInRange,
		Unknown
	}

	/// <summary>
	/// Overload for the concrete agent type. It has cases for the decoration, horse, goblin, Hugo,
	/// insect, skeleton, spider, worm and unused trees. Every AngelGhosts kind and
	/// MOB_GoldenSpiderBehaviour go to the default branch, which hands them to the IAgent overload,
	/// so the caller gets a tree for them either way.
	/// </summary>
	public static Tree InstantiateTree(TreeType treeType, BABehaviourLibrary_BehaviourImpl agent)
	{
		switch (treeType)
		{
		case TreeType.DECORATION_Death:
			return new BTBehaviourLibraryT0(agent);
		case TreeType.DECORATION_Lizard:
			return new BTBehaviourLibraryT1(agent);
		case TreeType.DECORATION_TeleportToPlayer:
			return new BTBehaviourLibraryT2(agent);
		case TreeType.DECORATION_Wander:
			return new BTBehaviourLibraryT3(agent);
		case TreeType.HORSE_Death:
			return new BTBehaviourLibraryT4(agent);
		case TreeType.HORSE_Evade:
			return new BTBehaviourLibraryT5(agent);
		case TreeType.HORSE_HorseBehaviour:
			return new BTBehaviourLibraryT6(agent);
		case TreeType.HORSE_Wander:
			return new BTBehaviourLibraryT7(agent);
		case TreeType.MOB_GoblinAgressive:
			return new BTBehaviourLibraryT14(agent);
		case TreeType.MOB_GoblinBehaviour:
			return new BTBehaviourLibraryT15(agent);
		case TreeType.MOB_GoblinChase:
			return new BTBehaviourLibraryT16(agent);
		case TreeType.MOB_GoblinDeath:
			return new BTBehaviourLibraryT17(agent);
		case TreeType.MOB_GoblinEvade:
			return new BTBehaviourLibraryT18(agent);
		case TreeType.MOB_GoblinWander:
			return new BTBehaviourLibraryT19(agent);
		case TreeType.MOB_HugoAgressive:
			return new BTBehaviourLibraryT21(agent);
		case TreeType.MOB_HugoBehaviour:
			return new BTBehaviourLibraryT22(agent);
		case TreeType.MOB_HugoChase:
			return new BTBehaviourLibraryT23(agent);
		case TreeType.MOB_HugoDeath:
			return new BTBehaviourLibraryT24(agent);
		case TreeType.MOB_HugoEvade:
			return new BTBehaviourLibraryT25(agent);
		case TreeType.MOB_HugoWander:
			return new BTBehaviourLibraryT26(agent);
		case TreeType.MOB_InsectBehaviour:
			return new BTBehaviourLibraryT27(agent);
		case TreeType.MOB_InsectChase:
			return new BTBehaviourLibraryT28(agent);
		case TreeType.MOB_InsectDeath:
			return new BTBehaviourLibraryT29(agent);
		case TreeType.MOB_InsectEvade:
			return new BTBehaviourLibraryT30(agent);
		case TreeType.MOB_InsectWander:
			return new BTBehaviourLibraryT31(agent);
		case TreeType.MOB_SkeletonsBehaviour:
			return new BTBehaviourLibraryT32(agent);
		case TreeType.MOB_SkeletonsChase:
			return new BTBehaviourLibraryT33(agent);
		case TreeType.MOB_SkeletonsDeath:
			return new BTBehaviourLibraryT34(agent);
		case TreeType.MOB_SkeletonsEvade:
			return new BTBehaviourLibraryT35(agent);
		case TreeType.MOB_SkeletonsHit:
			return new BTBehaviourLibraryT36(agent);
		case TreeType.MOB_SkeletonsWander:
			return new BTBehaviourLibraryT37(agent);
		case TreeType.MOB_SpiderBehaviour:
			return new BTBehaviourLibraryT38(agent);
		case TreeType.MOB_SpiderChase:
			return new BTBehaviourLibraryT39(agent);
		case TreeType.MOB_SpiderDeath:
			return new BTBehaviourLibraryT40(agent);
		case TreeType.MOB_SpiderEvade:
			return new BTBehaviourLibraryT41(agent);
		case TreeType.MOB_SpiderWander:
			return new BTBehaviourLibraryT42(agent);
		case TreeType.MOB_Unused:
			return new BTBehaviourLibraryT43(agent);
		case TreeType.MOB_WormBehaviour:
			return new BTBehaviourLibraryT44(agent);
		case TreeType.MOB_WormChase:
			return new BTBehaviourLibraryT45(agent);
		case TreeType.MOB_WormDeath:
			return new BTBehaviourLibraryT46(agent);
		case TreeType.MOB_WormEvade:
			return new BTBehaviourLibraryT47(agent);
		case TreeType.MOB_WormWander:
			return new BTBehaviourLibraryT48(agent);
		// Also catches Unknown and any out-of-range cast integer; the IAgent overload returns null
		// for those.
		default:
			// The cast to IAgent makes the compiler pick the other overload. Without it the call
			// matches this method exactly and would recurse forever.
			return InstantiateTree(treeType, (IAgent)agent);
		}
	}

	/// <summary>
	/// Covers every TreeType except Unknown and passes the agent as IAgent to the tree constructor.
	/// For example, MOB_AngelGhostsChase (10) yields a BTBehaviourLibraryT10.
	/// </summary>
	public static Tree InstantiateTree(TreeType treeType, IAgent agent)
	{
		switch (treeType)
		{
		case TreeType.DECORATION_Death:
			return new BTBehaviourLibraryT0(agent);
		case TreeType.DECORATION_Lizard:
			return new BTBehaviourLibraryT1(agent);
		case TreeType.DECORATION_TeleportToPlayer:
			return new BTBehaviourLibraryT2(agent);
		case TreeType.DECORATION_Wander:
			return new BTBehaviourLibraryT3(agent);
		case TreeType.HORSE_Death:
			return new BTBehaviourLibraryT4(agent);
		case TreeType.HORSE_Evade:
			return new BTBehaviourLibraryT5(agent);
		case TreeType.HORSE_HorseBehaviour:
			return new BTBehaviourLibraryT6(agent);
		case TreeType.HORSE_Wander:
			return new BTBehaviourLibraryT7(agent);
		// The six AngelGhosts kinds, T8 to T13, and GoldenSpider at T20 are built only through
		// this overload; the other overload reaches them by falling through.
		case TreeType.MOB_AngelGhostsAttack:
			return new BTBehaviourLibraryT8(agent);
		case TreeType.MOB_AngelGhostsBehaviour:
			return new BTBehaviourLibraryT9(agent);
		case TreeType.MOB_AngelGhostsChase:
			return new BTBehaviourLibraryT10(agent);
		case TreeType.MOB_AngelGhostsDeath:
			return new BTBehaviourLibraryT11(agent);
		case TreeType.MOB_AngelGhostsFacePlayer:
			return new BTBehaviourLibraryT12(agent);
		case TreeType.MOB_AngelGhostsWander:
			return new BTBehaviourLibraryT13(agent);
		case TreeType.MOB_GoblinAgressive:
			return new BTBehaviourLibraryT14(agent);
		case TreeType.MOB_GoblinBehaviour:
			return new BTBehaviourLibraryT15(agent);
		case TreeType.MOB_GoblinChase:
			return new BTBehaviourLibraryT16(agent);
		case TreeType.MOB_GoblinDeath:
			return new BTBehaviourLibraryT17(agent);
		case TreeType.MOB_GoblinEvade:
			return new BTBehaviourLibraryT18(agent);
		case TreeType.MOB_GoblinWander:
			return new BTBehaviourLibraryT19(agent);
		case TreeType.MOB_GoldenSpiderBehaviour:
			return new BTBehaviourLibraryT20(agent);
		case TreeType.MOB_HugoAgressive:
			return new BTBehaviourLibraryT21(agent);
		case TreeType.MOB_HugoBehaviour:
			return new BTBehaviourLibraryT22(agent);
		case TreeType.MOB_HugoChase:
			return new BTBehaviourLibraryT23(agent);
		case TreeType.MOB_HugoDeath:
			return new BTBehaviourLibraryT24(agent);
		case TreeType.MOB_HugoEvade:
			return new BTBehaviourLibraryT25(agent);
		case TreeType.MOB_HugoWander:
			return new BTBehaviourLibraryT26(agent);
		case TreeType.MOB_InsectBehaviour:
			return new BTBehaviourLibraryT27(agent);
		case TreeType.MOB_InsectChase:
			return new BTBehaviourLibraryT28(agent);
		case TreeType.MOB_InsectDeath:
			return new BTBehaviourLibraryT29(agent);
		case TreeType.MOB_InsectEvade:
			return new BTBehaviourLibraryT30(agent);
		case TreeType.MOB_InsectWander:
			return new BTBehaviourLibraryT31(agent);
		case TreeType.MOB_SkeletonsBehaviour:
			return new BTBehaviourLibraryT32(agent);
		case TreeType.MOB_SkeletonsChase:
			return new BTBehaviourLibraryT33(agent);
		case TreeType.MOB_SkeletonsDeath:
			return new BTBehaviourLibraryT34(agent);
		case TreeType.MOB_SkeletonsEvade:
			return new BTBehaviourLibraryT35(agent);
		case TreeType.MOB_SkeletonsHit:
			return new BTBehaviourLibraryT36(agent);
		case TreeType.MOB_SkeletonsWander:
			return new BTBehaviourLibraryT37(agent);
		case TreeType.MOB_SpiderBehaviour:
			return new BTBehaviourLibraryT38(agent);
		case TreeType.MOB_SpiderChase:
			return new BTBehaviourLibraryT39(agent);
		case TreeType.MOB_SpiderDeath:
			return new BTBehaviourLibraryT40(agent);
		case TreeType.MOB_SpiderEvade:
			return new BTBehaviourLibraryT41(agent);
		case TreeType.MOB_SpiderWander:
			return new BTBehaviourLibraryT42(agent);
		case TreeType.MOB_Unused:
			return new BTBehaviourLibraryT43(agent);
		case TreeType.MOB_WormBehaviour:
			return new BTBehaviourLibraryT44(agent);
		case TreeType.MOB_WormChase:
			return new BTBehaviourLibraryT45(agent);
		case TreeType.MOB_WormDeath:
			return new BTBehaviourLibraryT46(agent);
		case TreeType.MOB_WormEvade:
			return new BTBehaviourLibraryT47(agent);
		case TreeType.MOB_WormWander:
			return new BTBehaviourLibraryT48(agent);
		// Unknown, or any integer outside 0 to 48 cast to TreeType, gives null, so callers must
		// check the result before ticking it.
		default:
			return null;
		}
	}

	/// <summary>
	/// Reverse lookup for InstantiateTree: each `is` test checks the runtime class in order from T0
	/// to T48, and the first match returns its TreeType. For any kind other than Unknown,
	/// Type(InstantiateTree(kind, agent)) returns kind, provided none of these classes derives from
	/// another in the list. An earlier check would otherwise claim the subclass first.
	/// </summary>
	public static TreeType Type(Tree tree)
	{
		// A null tree fails every `is` test and falls through to Unknown, so this method never
		// throws on null.
		if (tree is BTBehaviourLibraryT0)
		{
			return TreeType.DECORATION_Death;
		}
		if (tree is BTBehaviourLibraryT1)
		{
			return TreeType.DECORATION_Lizard;
		}
		if (tree is BTBehaviourLibraryT2)
		{
			return TreeType.DECORATION_TeleportToPlayer;
		}
		if (tree is BTBehaviourLibraryT3)
		{
			return TreeType.DECORATION_Wander;
		}
		if (tree is BTBehaviourLibraryT4)
		{
			return TreeType.HORSE_Death;
		}
		if (tree is BTBehaviourLibraryT5)
		{
			return TreeType.HORSE_Evade;
		}
		if (tree is BTBehaviourLibraryT6)
		{
			return TreeType.HORSE_HorseBehaviour;
		}
		if (tree is BTBehaviourLibraryT7)
		{
			return TreeType.HORSE_Wander;
		}
		if (tree is BTBehaviourLibraryT8)
		{
			return TreeType.MOB_AngelGhostsAttack;
		}
		if (tree is BTBehaviourLibraryT9)
		{
			return TreeType.MOB_AngelGhostsBehaviour;
		}
		if (tree is BTBehaviourLibraryT10)
		{
			return TreeType.MOB_AngelGhostsChase;
		}
		if (tree is BTBehaviourLibraryT11)
		{
			return TreeType.MOB_AngelGhostsDeath;
		}
		if (tree is BTBehaviourLibraryT12)
		{
			return TreeType.MOB_AngelGhostsFacePlayer;
		}
		if (tree is BTBehaviourLibraryT13)
		{
			return TreeType.MOB_AngelGhostsWander;
		}
		if (tree is BTBehaviourLibraryT14)
		{
			return TreeType.MOB_GoblinAgressive;
		}
		if (tree is BTBehaviourLibraryT15)
		{
			return TreeType.MOB_GoblinBehaviour;
		}
		if (tree is BTBehaviourLibraryT16)
		{
			return TreeType.MOB_GoblinChase;
		}
		if (tree is BTBehaviourLibraryT17)
		{
			return TreeType.MOB_GoblinDeath;
		}
		if (tree is BTBehaviourLibraryT18)
		{
			return TreeType.MOB_GoblinEvade;
		}
		if (tree is BTBehaviourLibraryT19)
		{
			return TreeType.MOB_GoblinWander;
		}
		if (tree is BTBehaviourLibraryT20)
		{
			return TreeType.MOB_GoldenSpiderBehaviour;
		}
		if (tree is BTBehaviourLibraryT21)
		{
			return TreeType.MOB_HugoAgressive;
		}
		if (tree is BTBehaviourLibraryT22)
		{
			return TreeType.MOB_HugoBehaviour;
		}
		if (tree is BTBehaviourLibraryT23)
		{
			return TreeType.MOB_HugoChase;
		}
		if (tree is BTBehaviourLibraryT24)
		{
			return TreeType.MOB_HugoDeath;
		}
		if (tree is BTBehaviourLibraryT25)
		{
			return TreeType.MOB_HugoEvade;
		}
		if (tree is BTBehaviourLibraryT26)
		{
			return TreeType.MOB_HugoWander;
		}
		if (tree is BTBehaviourLibraryT27)
		{
			return TreeType.MOB_InsectBehaviour;
		}
		if (tree is BTBehaviourLibraryT28)
		{
			return TreeType.MOB_InsectChase;
		}
		if (tree is BTBehaviourLibraryT29)
		{
			return TreeType.MOB_InsectDeath;
		}
		if (tree is BTBehaviourLibraryT30)
		{
			return TreeType.MOB_InsectEvade;
		}
		if (tree is BTBehaviourLibraryT31)
		{
			return TreeType.MOB_InsectWander;
		}
		if (tree is BTBehaviourLibraryT32)
		{
			return TreeType.MOB_SkeletonsBehaviour;
		}
		if (tree is BTBehaviourLibraryT33)
		{
			return TreeType.MOB_SkeletonsChase;
		}
		if (tree is BTBehaviourLibraryT34)
		{
			return TreeType.MOB_SkeletonsDeath;
		}
		if (tree is BTBehaviourLibraryT35)
		{
			return TreeType.MOB_SkeletonsEvade;
		}
		if (tree is BTBehaviourLibraryT36)
		{
			return TreeType.MOB_SkeletonsHit;
		}
		if (tree is BTBehaviourLibraryT37)
		{
			return TreeType.MOB_SkeletonsWander;
		}
		if (tree is BTBehaviourLibraryT38)
		{
			return TreeType.MOB_SpiderBehaviour;
		}
		if (tree is BTBehaviourLibraryT39)
		{
			return TreeType.MOB_SpiderChase;
		}
		if (tree is BTBehaviourLibraryT40)
		{
			return TreeType.MOB_SpiderDeath;
		}
		if (tree is BTBehaviourLibraryT41)
		{
			return TreeType.MOB_SpiderEvade;
		}
		if (tree is BTBehaviourLibraryT42)
		{
			return TreeType.MOB_SpiderWander;
		}
		if (tree is BTBehaviourLibraryT43)
		{
			return TreeType.MOB_Unused;
		}
		if (tree is BTBehaviourLibraryT44)
		{
			return TreeType.MOB_WormBehaviour;
		}
		if (tree is BTBehaviourLibraryT45)
		{
			return TreeType.MOB_WormChase;
		}
		if (tree is BTBehaviourLibraryT46)
		{
			return TreeType.MOB_WormDeath;
		}
		if (tree is BTBehaviourLibraryT47)
		{
			return TreeType.MOB_WormEvade;
		}
		if (tree is BTBehaviourLibraryT48)
		{
			return TreeType.MOB_WormWander;
		}
		// Also returned for any Tree subclass not built by InstantiateTree.
		return TreeType.Unknown;
	}

	/// <summary>
	/// Range test only. Any id from 1 to 35 counts, whether or not the caller's value came from
	/// ActionType; 0, negative ids and 36 or above return false.
	/// </summary>
	public static bool IsAction(int id)
	{
		// Both bounds are inclusive. For example, id 33 (Wait) returns true and id 36 (Duration)
		// returns false.
		if (id >= 1 && id <= 35)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Checks the decorator band that follows the action band, so for any id at most one of
	/// IsAction and IsDecorator is true.
	/// </summary>
	public static bool IsDecorator(int id)
	{
		// Inclusive from 36 (Duration) to 59, the value DecoratorType names Unknown. For example,
		// id 49 (WhileNotHit) returns true and id 60 returns false.
		if (id >= 36 && id <= 59)
		{
			return true;
		}
		return false;
	}
}
