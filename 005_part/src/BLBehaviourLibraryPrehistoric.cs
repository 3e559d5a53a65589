/*
 * Translates between raw numeric ids, named enum values and concrete behaviour tree classes for a
 * library of creature behaviours built on the Behave.Runtime Tree and IAgent types. Action ids run
 * 1–24 and decorator ids run 25–37, two adjacent ranges that never overlap, and IsAction and
 * IsDecorator sort a raw int into one of them purely by comparing bounds. InstantiateTree turns a
 * TreeType into a new BTBehaviourLibraryPrehistoricTN bound to the given agent, where N equals the
 * enum's numeric value, and Type does the reverse lookup through runtime type tests. The two
 * methods share no state and agree only because both encode the same value-to-class table, so
 * adding or renumbering a tree means changing the TreeType enum, the switch and the if chain
 * together.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Every member is a nested enum or a static method and the class declares no fields, so each
/// result depends only on the arguments passed in and nothing has to be set up beforehand.
/// </summary>
public class BLBehaviourLibraryPrehistoric
{
	/// <summary>
	/// Action ids form one contiguous block from 1 to 24 with no gaps, which is what lets IsAction
	/// test membership with two comparisons instead of checking each named value.
	/// </summary>
	public enum ActionType
	{
		/// <summary>
		/// Numbering starts at 1, so default(ActionType), which is 0, matches no named member and
		/// is rejected by IsAction.
		/// </summary>
		AdjustExperience = 1,
		Attack = 2,
		AttackSnowballs = 3,
		AttackWizard = 4,
		Destroy = 5,
		DieEffect = 6,
		DragonSeekTarget = 7,
		EnableBreath = 8,
		EvadeTarget = 9,
		Fly = 10,
		FlyRandomDir = 11,
		FlyRandomDirHorisontal = 12,
		Jump = 13,
		LookAtTarget = 14,
		NotifyDeath = 15,
		RandomRotate = 16,
		SeekTarget = 17,
		SpawnChild = 18,
		StartAnimation = 19,
		Stop = 20,
		StopFlying = 21,
		Wait = 22,
		WalkRandomDir = 23,
		/// <summary>
		/// Unknown sits at the top of the block, so the upper bound in IsAction counts it as an
		/// action id as well.
		/// </summary>
		Unknown = 24,
	}

	/// <summary>
	/// Both bounds are inclusive and the check uses only the number, not the enum: 1 and 24 return
	/// true, while 0 and 25 return false, 25 being the first decorator id. Any new action inserted
	/// without moving Unknown and the decorator block up would require both range checks to be
	/// changed together.
	/// </summary>
	public static bool IsAction(int id)
	{
		return id >= 1 && id <= 24;
	}

	/// <summary>
	/// Decorator ids continue directly where action ids stop, 25 through 37, so a single int can
	/// identify a node as either kind without the two ranges colliding.
	/// </summary>
	public enum DecoratorType
	{
		Duration = 25,
		IfFlying = 26,
		IfGrounded = 27,
		IfNotFlying = 28,
		IfRandom = 29,
		IfTargetHigh = 30,
		WhileAlive = 31,
		WhileHealth = 32,
		WhileNotCreative = 33,
		WhileNotHealth = 34,
		WhileTargetInRange = 35,
		WhileTargetNotInRange = 36,
		/// <summary>
		/// As with actions, Unknown is the last value of the block and falls inside the IsDecorator
		/// range.
		/// </summary>
		Unknown = 37,
	}

	/// <summary>
	/// Inclusive bounds again: 25 and 37 return true, while 24 and 38 return false. Because the
	/// ranges 1–24 and 25–37 do not overlap, at most one of IsAction and IsDecorator is true for
	/// any id, and ids such as 0 or 38 satisfy neither.
	/// </summary>
	public static bool IsDecorator(int id)
	{
		return id >= 25 && id <= 37;
	}

	/// <summary>
	/// The only member has value 1, the same number as ActionType.AdjustExperience, so IsAction on
	/// its own cannot distinguish a context id from an action id; the caller has to know which enum
	/// an id came from.
	/// </summary>
	public enum ContextType
	{
		Unknown = 1,
	}

	/// <summary>
	/// Unlike the action and decorator blocks this enum starts at 0, and the members p1 and p2 sit
	/// between PriorityOutput3 and PriorityOutput4, so the numeric order does not follow the
	/// numbering in the PriorityOutput names; Unknown is the last value, 8.
	/// </summary>
	public enum PriorityType
	{
		PriorityOutput1 = 0,
		PriorityOutput2 = 1,
		PriorityOutput3 = 2,
		p1 = 3,
		p2 = 4,
		PriorityOutput4 = 5,
		PriorityOutput5 = 6,
		PriorityOutput6 = 7,
		Unknown = 8,
	}

	/// <summary>
	/// Each value from 0 to 69 corresponds to the class BTBehaviourLibraryPrehistoricT with the
	/// same number appended, both in InstantiateTree and in Type; the prefixes group the trees as
	/// FLYING_ for 0–28, PHENIX_ for 29–44 and PREHISTORIC_ for 45–69.
	/// </summary>
	public enum TreeType
	{
		FLYING_BatBehaviour = 0,
		FLYING_BatChase = 1,
		FLYING_BatDeath = 2,
		FLYING_BatEvade = 3,
		FLYING_BatWander = 4,
		FLYING_DragonAttack = 5,
		FLYING_DragonAttackFly = 6,
		FLYING_DragonBehaviour = 7,
		FLYING_DragonChase = 8,
		FLYING_DragonChaseFly = 9,
		FLYING_DragonDeath = 10,
		FLYING_DragonSpecialAction = 11,
		FLYING_DragonSpecialActionFly = 12,
		FLYING_DragonTargetNotInRange = 13,
		FLYING_DragonWander = 14,
		FLYING_DragonWanderFly = 15,
		FLYING_LavaDragonAttack = 16,
		FLYING_LavaDragonAttackFly = 17,
		FLYING_LavaDragonAttackFlySkill = 18,
		FLYING_LavaDragonAttackSkill = 19,
		FLYING_LavaDragonBehaviour = 20,
		FLYING_LavaDragonChase = 21,
		FLYING_LavaDragonChaseFly = 22,
		FLYING_LavaDragonDeath = 23,
		FLYING_LavaDragonSpecialAction = 24,
		FLYING_LavaDragonSpecialActionFly = 25,
		FLYING_LavaDragonTargetNotInRange = 26,
		FLYING_LavaDragonWander = 27,
		FLYING_LavaDragonWanderFly = 28,
		/// <summary>
		/// The PHENIX_ group starts here at 29, immediately after the last FLYING_ value, so the
		/// numbering stays contiguous across groups.
		/// </summary>
		PHENIX_BatBehaviour = 29,
		PHENIX_BatChase = 30,
		PHENIX_BatDeath = 31,
		PHENIX_BatEvade = 32,
		PHENIX_BatWander = 33,
		PHENIX_PhenixAttack = 34,
		PHENIX_PhenixAttackFly = 35,
		PHENIX_PhenixBehaviour = 36,
		PHENIX_PhenixChase = 37,
		PHENIX_PhenixChaseFly = 38,
		PHENIX_PhenixDeath = 39,
		PHENIX_PhenixSpecialAction = 40,
		PHENIX_PhenixSpecialActionFly = 41,
		PHENIX_PhenixTargetNotInRange = 42,
		PHENIX_PhenixWander = 43,
		PHENIX_PhenixWanderFly = 44,
		/// <summary>
		/// The PREHISTORIC_ group runs from 45 to 69 and is the last block before Unknown.
		/// </summary>
		PREHISTORIC_BasiliskBehaviour = 45,
		PREHISTORIC_BasiliskChase = 46,
		PREHISTORIC_BasiliskDeath = 47,
		PREHISTORIC_BasiliskEvade = 48,
		PREHISTORIC_BasiliskWander = 49,
		PREHISTORIC_BugBehaviour = 50,
		PREHISTORIC_BugChase = 51,
		PREHISTORIC_BugEvade = 52,
		PREHISTORIC_BugWander = 53,
		PREHISTORIC_Death = 54,
		PREHISTORIC_HydraAttack = 55,
		PREHISTORIC_HydraBehaviour = 56,
		PREHISTORIC_HydraChase = 57,
		PREHISTORIC_HydraChooseAttack = 58,
		PREHISTORIC_HydraSpecialAttack = 59,
		PREHISTORIC_HydraWander = 60,
		PREHISTORIC_SnakeBehaviour = 61,
		PREHISTORIC_SnakeChase = 62,
		PREHISTORIC_SnakeEvade = 63,
		PREHISTORIC_SnakeWander = 64,
		PREHISTORIC_TRexAttack = 65,
		PREHISTORIC_TRexBehaviour = 66,
		PREHISTORIC_TRexChase = 67,
		PREHISTORIC_TRexChooseAttack = 68,
		PREHISTORIC_TRexWander = 69,
		/// <summary>
		/// Unknown has no case in InstantiateTree, which therefore returns null for it, and it is
		/// also the value Type returns when no class matches.
		/// </summary>
		Unknown = 70,
	}

	/// <summary>
	/// Creates a fresh tree on every call and passes the agent unchanged into the constructor of
	/// the selected class. For example, TreeType.FLYING_DragonChase, value 8, yields new
	/// BTBehaviourLibraryPrehistoricT8(agent), and TreeType.PREHISTORIC_TRexWander, value 69,
	/// yields BTBehaviourLibraryPrehistoricT69. Calling it twice with the same arguments gives two
	/// separate instances.
	/// </summary>
	public static Tree InstantiateTree(BLBehaviourLibraryPrehistoric.TreeType treeType, IAgent agent)
	{
		// Every case returns at once, so no case falls through to another. TreeType.Unknown and
		// any integer cast to TreeType outside 0–69, such as (TreeType)100, match no case and
		// reach the null return below.
		switch(treeType)
		{
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_BatBehaviour:
				return new BTBehaviourLibraryPrehistoricT0(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_BatChase:
				return new BTBehaviourLibraryPrehistoricT1(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_BatDeath:
				return new BTBehaviourLibraryPrehistoricT2(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_BatEvade:
				return new BTBehaviourLibraryPrehistoricT3(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_BatWander:
				return new BTBehaviourLibraryPrehistoricT4(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_DragonAttack:
				return new BTBehaviourLibraryPrehistoricT5(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_DragonAttackFly:
				return new BTBehaviourLibraryPrehistoricT6(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_DragonBehaviour:
				return new BTBehaviourLibraryPrehistoricT7(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_DragonChase:
				return new BTBehaviourLibraryPrehistoricT8(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_DragonChaseFly:
				return new BTBehaviourLibraryPrehistoricT9(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_DragonDeath:
				return new BTBehaviourLibraryPrehistoricT10(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_DragonSpecialAction:
				return new BTBehaviourLibraryPrehistoricT11(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_DragonSpecialActionFly:
				return new BTBehaviourLibraryPrehistoricT12(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_DragonTargetNotInRange:
				return new BTBehaviourLibraryPrehistoricT13(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_DragonWander:
				return new BTBehaviourLibraryPrehistoricT14(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_DragonWanderFly:
				return new BTBehaviourLibraryPrehistoricT15(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonAttack:
				return new BTBehaviourLibraryPrehistoricT16(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonAttackFly:
				return new BTBehaviourLibraryPrehistoricT17(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonAttackFlySkill:
				return new BTBehaviourLibraryPrehistoricT18(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonAttackSkill:
				return new BTBehaviourLibraryPrehistoricT19(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonBehaviour:
				return new BTBehaviourLibraryPrehistoricT20(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonChase:
				return new BTBehaviourLibraryPrehistoricT21(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonChaseFly:
				return new BTBehaviourLibraryPrehistoricT22(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonDeath:
				return new BTBehaviourLibraryPrehistoricT23(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonSpecialAction:
				return new BTBehaviourLibraryPrehistoricT24(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonSpecialActionFly:
				return new BTBehaviourLibraryPrehistoricT25(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonTargetNotInRange:
				return new BTBehaviourLibraryPrehistoricT26(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonWander:
				return new BTBehaviourLibraryPrehistoricT27(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonWanderFly:
				return new BTBehaviourLibraryPrehistoricT28(agent);
			// From here the PHENIX_ cases map values 29–44 to classes T29–T44, keeping the same
			// number-for-number correspondence as the FLYING_ cases above.
			case BLBehaviourLibraryPrehistoric.TreeType.PHENIX_BatBehaviour:
				return new BTBehaviourLibraryPrehistoricT29(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PHENIX_BatChase:
				return new BTBehaviourLibraryPrehistoricT30(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PHENIX_BatDeath:
				return new BTBehaviourLibraryPrehistoricT31(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PHENIX_BatEvade:
				return new BTBehaviourLibraryPrehistoricT32(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PHENIX_BatWander:
				return new BTBehaviourLibraryPrehistoricT33(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PHENIX_PhenixAttack:
				return new BTBehaviourLibraryPrehistoricT34(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PHENIX_PhenixAttackFly:
				return new BTBehaviourLibraryPrehistoricT35(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PHENIX_PhenixBehaviour:
				return new BTBehaviourLibraryPrehistoricT36(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PHENIX_PhenixChase:
				return new BTBehaviourLibraryPrehistoricT37(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PHENIX_PhenixChaseFly:
				return new BTBehaviourLibraryPrehistoricT38(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PHENIX_PhenixDeath:
				return new BTBehaviourLibraryPrehistoricT39(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PHENIX_PhenixSpecialAction:
				return new BTBehaviourLibraryPrehistoricT40(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PHENIX_PhenixSpecialActionFly:
				return new BTBehaviourLibraryPrehistoricT41(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PHENIX_PhenixTargetNotInRange:
				return new BTBehaviourLibraryPrehistoricT42(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PHENIX_PhenixWander:
				return new BTBehaviourLibraryPrehistoricT43(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PHENIX_PhenixWanderFly:
				return new BTBehaviourLibraryPrehistoricT44(agent);
			// The PREHISTORIC_ cases map values 45–69 to classes T45–T69, ending the table one
			// value before Unknown.
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_BasiliskBehaviour:
				return new BTBehaviourLibraryPrehistoricT45(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_BasiliskChase:
				return new BTBehaviourLibraryPrehistoricT46(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_BasiliskDeath:
				return new BTBehaviourLibraryPrehistoricT47(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_BasiliskEvade:
				return new BTBehaviourLibraryPrehistoricT48(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_BasiliskWander:
				return new BTBehaviourLibraryPrehistoricT49(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_BugBehaviour:
				return new BTBehaviourLibraryPrehistoricT50(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_BugChase:
				return new BTBehaviourLibraryPrehistoricT51(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_BugEvade:
				return new BTBehaviourLibraryPrehistoricT52(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_BugWander:
				return new BTBehaviourLibraryPrehistoricT53(agent);
			// PREHISTORIC_Death, value 54, is built like every other entry; the class number
			// simply follows the enum value.
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_Death:
				return new BTBehaviourLibraryPrehistoricT54(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_HydraAttack:
				return new BTBehaviourLibraryPrehistoricT55(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_HydraBehaviour:
				return new BTBehaviourLibraryPrehistoricT56(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_HydraChase:
				return new BTBehaviourLibraryPrehistoricT57(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_HydraChooseAttack:
				return new BTBehaviourLibraryPrehistoricT58(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_HydraSpecialAttack:
				return new BTBehaviourLibraryPrehistoricT59(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_HydraWander:
				return new BTBehaviourLibraryPrehistoricT60(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_SnakeBehaviour:
				return new BTBehaviourLibraryPrehistoricT61(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_SnakeChase:
				return new BTBehaviourLibraryPrehistoricT62(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_SnakeEvade:
				return new BTBehaviourLibraryPrehistoricT63(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_SnakeWander:
				return new BTBehaviourLibraryPrehistoricT64(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_TRexAttack:
				return new BTBehaviourLibraryPrehistoricT65(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_TRexBehaviour:
				return new BTBehaviourLibraryPrehistoricT66(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_TRexChase:
				return new BTBehaviourLibraryPrehistoricT67(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_TRexChooseAttack:
				return new BTBehaviourLibraryPrehistoricT68(agent);
			case BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_TRexWander:
				return new BTBehaviourLibraryPrehistoricT69(agent);
		}

		// Reached only for TreeType.Unknown or an undefined enum value, so callers must be
		// prepared for a null Tree instead of an exception.
		return null;
	}

	/// <summary>
	/// Reverse of InstantiateTree, using runtime type tests in place of a lookup table. A null tree
	/// fails every is test and comes back as TreeType.Unknown, which matches InstantiateTree
	/// returning null for Unknown. For any value t in 0–69, Type(InstantiateTree(t, agent)) returns
	/// t again, provided none of the classes tested earlier in the chain is a base class of the one
	/// that was created.
	/// </summary>
	public static TreeType Type(Tree tree)
	{
	// The tests run in ascending class number and the first match returns, so a tree that was an
	// instance of more than one listed class would be reported as the lowest-numbered one.
	if(tree is BTBehaviourLibraryPrehistoricT0)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_BatBehaviour;
	}
	if(tree is BTBehaviourLibraryPrehistoricT1)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_BatChase;
	}
	if(tree is BTBehaviourLibraryPrehistoricT2)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_BatDeath;
	}
	if(tree is BTBehaviourLibraryPrehistoricT3)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_BatEvade;
	}
	if(tree is BTBehaviourLibraryPrehistoricT4)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_BatWander;
	}
	if(tree is BTBehaviourLibraryPrehistoricT5)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_DragonAttack;
	}
	if(tree is BTBehaviourLibraryPrehistoricT6)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_DragonAttackFly;
	}
	if(tree is BTBehaviourLibraryPrehistoricT7)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_DragonBehaviour;
	}
	if(tree is BTBehaviourLibraryPrehistoricT8)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_DragonChase;
	}
	if(tree is BTBehaviourLibraryPrehistoricT9)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_DragonChaseFly;
	}
	if(tree is BTBehaviourLibraryPrehistoricT10)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_DragonDeath;
	}
	if(tree is BTBehaviourLibraryPrehistoricT11)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_DragonSpecialAction;
	}
	if(tree is BTBehaviourLibraryPrehistoricT12)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_DragonSpecialActionFly;
	}
	if(tree is BTBehaviourLibraryPrehistoricT13)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_DragonTargetNotInRange;
	}
	if(tree is BTBehaviourLibraryPrehistoricT14)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_DragonWander;
	}
	if(tree is BTBehaviourLibraryPrehistoricT15)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_DragonWanderFly;
	}
	if(tree is BTBehaviourLibraryPrehistoricT16)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonAttack;
	}
	if(tree is BTBehaviourLibraryPrehistoricT17)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonAttackFly;
	}
	if(tree is BTBehaviourLibraryPrehistoricT18)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonAttackFlySkill;
	}
	if(tree is BTBehaviourLibraryPrehistoricT19)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonAttackSkill;
	}
	if(tree is BTBehaviourLibraryPrehistoricT20)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonBehaviour;
	}
	if(tree is BTBehaviourLibraryPrehistoricT21)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonChase;
	}
	if(tree is BTBehaviourLibraryPrehistoricT22)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonChaseFly;
	}
	if(tree is BTBehaviourLibraryPrehistoricT23)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonDeath;
	}
	if(tree is BTBehaviourLibraryPrehistoricT24)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonSpecialAction;
	}
	if(tree is BTBehaviourLibraryPrehistoricT25)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonSpecialActionFly;
	}
	if(tree is BTBehaviourLibraryPrehistoricT26)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonTargetNotInRange;
	}
	if(tree is BTBehaviourLibraryPrehistoricT27)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonWander;
	}
	if(tree is BTBehaviourLibraryPrehistoricT28)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.FLYING_LavaDragonWanderFly;
	}
	if(tree is BTBehaviourLibraryPrehistoricT29)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PHENIX_BatBehaviour;
	}
	if(tree is BTBehaviourLibraryPrehistoricT30)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PHENIX_BatChase;
	}
	if(tree is BTBehaviourLibraryPrehistoricT31)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PHENIX_BatDeath;
	}
	if(tree is BTBehaviourLibraryPrehistoricT32)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PHENIX_BatEvade;
	}
	if(tree is BTBehaviourLibraryPrehistoricT33)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PHENIX_BatWander;
	}
	if(tree is BTBehaviourLibraryPrehistoricT34)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PHENIX_PhenixAttack;
	}
	if(tree is BTBehaviourLibraryPrehistoricT35)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PHENIX_PhenixAttackFly;
	}
	if(tree is BTBehaviourLibraryPrehistoricT36)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PHENIX_PhenixBehaviour;
	}
	if(tree is BTBehaviourLibraryPrehistoricT37)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PHENIX_PhenixChase;
	}
	if(tree is BTBehaviourLibraryPrehistoricT38)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PHENIX_PhenixChaseFly;
	}
	if(tree is BTBehaviourLibraryPrehistoricT39)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PHENIX_PhenixDeath;
	}
	if(tree is BTBehaviourLibraryPrehistoricT40)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PHENIX_PhenixSpecialAction;
	}
	if(tree is BTBehaviourLibraryPrehistoricT41)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PHENIX_PhenixSpecialActionFly;
	}
	if(tree is BTBehaviourLibraryPrehistoricT42)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PHENIX_PhenixTargetNotInRange;
	}
	if(tree is BTBehaviourLibraryPrehistoricT43)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PHENIX_PhenixWander;
	}
	if(tree is BTBehaviourLibraryPrehistoricT44)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PHENIX_PhenixWanderFly;
	}
	// The PREHISTORIC_ checks from T45 to T69 mirror the switch cases above in the same order.
	if(tree is BTBehaviourLibraryPrehistoricT45)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_BasiliskBehaviour;
	}
	if(tree is BTBehaviourLibraryPrehistoricT46)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_BasiliskChase;
	}
	if(tree is BTBehaviourLibraryPrehistoricT47)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_BasiliskDeath;
	}
	if(tree is BTBehaviourLibraryPrehistoricT48)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_BasiliskEvade;
	}
	if(tree is BTBehaviourLibraryPrehistoricT49)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_BasiliskWander;
	}
	if(tree is BTBehaviourLibraryPrehistoricT50)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_BugBehaviour;
	}
	if(tree is BTBehaviourLibraryPrehistoricT51)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_BugChase;
	}
	if(tree is BTBehaviourLibraryPrehistoricT52)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_BugEvade;
	}
	if(tree is BTBehaviourLibraryPrehistoricT53)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_BugWander;
	}
	if(tree is BTBehaviourLibraryPrehistoricT54)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_Death;
	}
	if(tree is BTBehaviourLibraryPrehistoricT55)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_HydraAttack;
	}
	if(tree is BTBehaviourLibraryPrehistoricT56)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_HydraBehaviour;
	}
	if(tree is BTBehaviourLibraryPrehistoricT57)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_HydraChase;
	}
	if(tree is BTBehaviourLibraryPrehistoricT58)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_HydraChooseAttack;
	}
	if(tree is BTBehaviourLibraryPrehistoricT59)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_HydraSpecialAttack;
	}
	if(tree is BTBehaviourLibraryPrehistoricT60)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_HydraWander;
	}
	if(tree is BTBehaviourLibraryPrehistoricT61)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_SnakeBehaviour;
	}
	if(tree is BTBehaviourLibraryPrehistoricT62)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_SnakeChase;
	}
	if(tree is BTBehaviourLibraryPrehistoricT63)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_SnakeEvade;
	}
	if(tree is BTBehaviourLibraryPrehistoricT64)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_SnakeWander;
	}
	if(tree is BTBehaviourLibraryPrehistoricT65)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_TRexAttack;
	}
	if(tree is BTBehaviourLibraryPrehistoricT66)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_TRexBehaviour;
	}
	if(tree is BTBehaviourLibraryPrehistoricT67)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_TRexChase;
	}
	if(tree is BTBehaviourLibraryPrehistoricT68)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_TRexChooseAttack;
	}
	if(tree is BTBehaviourLibraryPrehistoricT69)
	{
		return BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_TRexWander;
	}
	// Reached for null and for any Tree subclass outside T0–T69, including trees from other
	// libraries, so Unknown here means only that the tree did not come from this table.
	return BLBehaviourLibraryPrehistoric.TreeType.Unknown;
	}
}
