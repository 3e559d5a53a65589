/*
 * Maps behaviour tree types to the classes that build them and back again, and loads each tree's
 * byte resource on demand. InstantiateTree turns a TreeType into a new BTBehaviourLibraryEpicT{n}
 * bound to an agent, and Type does the reverse by checking the runtime class of a tree.
 * TreeAssetData keeps every byte resource it loads in one shared dictionary, keyed by tree index,
 * so each index is read from the assembly at most once. IsAction and IsDecorator sort node ids by
 * the number ranges that the ActionType and DecoratorType enums cover.
 */
using System.Reflection;
using System.Collections.Generic;

public class BLBehaviourLibraryEpic {
	/// <summary>
	/// Values run from 1 (AdjustExperience) to 18 (Unknown), one after another. IsAction relies on
	/// this range, so a new member placed before Unknown moves the upper bound.
	/// </summary>
	public enum ActionType {
		AdjustExperience = 1,
		Attack,
		Destroy,
		DieEffect,
		EarthQuakeEffect,
		EvadeTarget,
		JumpTowardTarget,
		LookAtTarget,
		NotifyDeath,
		SeekTarget,
		ShivaEarthQuake,
		SpawnChild,
		StartAnimation,
		StartAnimationOnce,
		Stop,
		Wait,
		WalkRandomDir,
		Unknown
	}
	/// <summary>
	/// Its only member has the value 1, the same number as ActionType.AdjustExperience.
	/// </summary>
	public enum ContextType {
		Unknown = 1
	}
	/// <summary>
	/// Starts at 19, one past ActionType.Unknown, so decorator ids run 19 to 27 and never overlap
	/// action ids. IsDecorator relies on this range.
	/// </summary>
	public enum DecoratorType {
		Duration = 19,
		IfRandom,
		WhileAlive,
		WhileHealth,
		WhileNotCreative,
		WhileNotHealth,
		WhileTargetInRange,
		WhileTargetNotInRange,
		Unknown
	}
	/// <summary>
	/// Values run from 0 to 4, with Unknown at 4.
	/// </summary>
	public enum PriorityType {
		PriorityOutput1 = 0,
		PriorityOutput2,
		PriorityOutput3,
		PriorityOutput4,
		Unknown
	}
	/// <summary>
	/// Each value n matches the class BTBehaviourLibraryEpicT{n} and the resource suffix T{n}.
	/// InstantiateTree and Type both depend on this pairing, so renumbering a member breaks both
	/// mappings.
	/// </summary>
	public enum TreeType {
		EPIC_AragogAttack = 0,
		EPIC_AragogBehaviour = 1,
		EPIC_AragogChase = 2,
		EPIC_AragogChooseAttack = 3,
		EPIC_AragogDeath = 4,
		EPIC_AragogSpecialAttack = 5,
		EPIC_AragogWander = 6,
		EPIC_BarlogBehaviour = 7,
		EPIC_BarlogChase = 8,
		EPIC_BarlogDeath = 9,
		EPIC_BarlogEvade = 10,
		EPIC_BarlogWander = 11,
		EPIC_ShivaAttack = 12,
		EPIC_ShivaBehaviour = 13,
		EPIC_ShivaChase = 14,
		EPIC_ShivaChooseAttack = 15,
		EPIC_ShivaChooseAttack2 = 16,
		EPIC_ShivaDeath = 17,
		EPIC_ShivaSpecialAttack = 18,
		EPIC_ShivaSpecialAttack1 = 19,
		EPIC_ShivaWander = 20,
		EPIC_VariantAragogAttack = 21,
		EPIC_VariantAragogBehaviour = 22,
		EPIC_VariantAragogChase = 23,
		EPIC_VariantAragogChooseAttack = 24,
		EPIC_VariantAragogDeath = 25,
		EPIC_VariantAragogSpecialAttack = 26,
		EPIC_VariantAragogWander = 27,
		EPIC_WerewolfBehaviour = 28,
		EPIC_WerewolfChase = 29,
		EPIC_WerewolfDeath = 30,
		EPIC_WerewolfEvade = 31,
		EPIC_WerewolfWander = 32,
		/// <summary>
		/// Gets the value 33 and has no tree class, so InstantiateTree returns null for it.
		/// </summary>
		Unknown
	}

	/// <summary>
	/// Created on first use through the Instance property and then kept for the life of the
	/// process.
	/// </summary>
	static BLBehaviourLibraryEpic instance;
	/// <summary>
	/// Cache of resource bytes keyed by tree index. It only grows, and nothing removes entries.
	/// </summary>
	Dictionary<int, byte[]> data = new Dictionary<int, byte[]>();
	private static BLBehaviourLibraryEpic Instance {
		get {
			if (instance == null) {
				instance = new BLBehaviourLibraryEpic ();
			}
			return instance;
		}
	}

	/// <summary>
	/// Returns the bytes for the resource named "BLBehaviourLibraryEpicT" plus the index; for
	/// example, index 5 gives "BLBehaviourLibraryEpicT5". The tree argument is not read.
	/// </summary>
	public static byte[] TreeAssetData(int treeIDX, Behave.Runtime.Tree tree) {
		// The key is checked rather than the value. Whatever the first lookup stored, including a
		// null, is returned on later calls without another load.
		if (Instance.data.ContainsKey (treeIDX) == false) {
			// Reads from the assembly that holds this code, so the resources must be embedded in
			// that same assembly.
			Instance.data[treeIDX] = Behave.Runtime.Resources.GetByteResource("BLBehaviourLibraryEpicT"+treeIDX.ToString(), Assembly.GetExecutingAssembly());
		}

		return Instance.data[treeIDX];
	}
	/// <summary>
	/// Builds a new tree object on every call, so each agent gets its own instance. For example,
	/// EPIC_ShivaChase (14) builds BTBehaviourLibraryEpicT14.
	/// </summary>
	public static Behave.Runtime.Tree InstantiateTree(TreeType treeType, Behave.Runtime.IAgent agent) {
		switch (treeType) {
			case TreeType.EPIC_AragogAttack:
				return new BTBehaviourLibraryEpicT0(agent);
			case TreeType.EPIC_AragogBehaviour:
				return new BTBehaviourLibraryEpicT1(agent);
			case TreeType.EPIC_AragogChase:
				return new BTBehaviourLibraryEpicT2(agent);
			case TreeType.EPIC_AragogChooseAttack:
				return new BTBehaviourLibraryEpicT3(agent);
			case TreeType.EPIC_AragogDeath:
				return new BTBehaviourLibraryEpicT4(agent);
			case TreeType.EPIC_AragogSpecialAttack:
				return new BTBehaviourLibraryEpicT5(agent);
			case TreeType.EPIC_AragogWander:
				return new BTBehaviourLibraryEpicT6(agent);
			case TreeType.EPIC_BarlogBehaviour:
				return new BTBehaviourLibraryEpicT7(agent);
			case TreeType.EPIC_BarlogChase:
				return new BTBehaviourLibraryEpicT8(agent);
			case TreeType.EPIC_BarlogDeath:
				return new BTBehaviourLibraryEpicT9(agent);
			case TreeType.EPIC_BarlogEvade:
				return new BTBehaviourLibraryEpicT10(agent);
			case TreeType.EPIC_BarlogWander:
				return new BTBehaviourLibraryEpicT11(agent);
			case TreeType.EPIC_ShivaAttack:
				return new BTBehaviourLibraryEpicT12(agent);
			case TreeType.EPIC_ShivaBehaviour:
				return new BTBehaviourLibraryEpicT13(agent);
			case TreeType.EPIC_ShivaChase:
				return new BTBehaviourLibraryEpicT14(agent);
			case TreeType.EPIC_ShivaChooseAttack:
				return new BTBehaviourLibraryEpicT15(agent);
			case TreeType.EPIC_ShivaChooseAttack2:
				return new BTBehaviourLibraryEpicT16(agent);
			case TreeType.EPIC_ShivaDeath:
				return new BTBehaviourLibraryEpicT17(agent);
			case TreeType.EPIC_ShivaSpecialAttack:
				return new BTBehaviourLibraryEpicT18(agent);
			case TreeType.EPIC_ShivaSpecialAttack1:
				return new BTBehaviourLibraryEpicT19(agent);
			case TreeType.EPIC_ShivaWander:
				return new BTBehaviourLibraryEpicT20(agent);
			case TreeType.EPIC_VariantAragogAttack:
				return new BTBehaviourLibraryEpicT21(agent);
			case TreeType.EPIC_VariantAragogBehaviour:
				return new BTBehaviourLibraryEpicT22(agent);
			case TreeType.EPIC_VariantAragogChase:
				return new BTBehaviourLibraryEpicT23(agent);
			case TreeType.EPIC_VariantAragogChooseAttack:
				return new BTBehaviourLibraryEpicT24(agent);
			case TreeType.EPIC_VariantAragogDeath:
				return new BTBehaviourLibraryEpicT25(agent);
			case TreeType.EPIC_VariantAragogSpecialAttack:
				return new BTBehaviourLibraryEpicT26(agent);
			case TreeType.EPIC_VariantAragogWander:
				return new BTBehaviourLibraryEpicT27(agent);
			case TreeType.EPIC_WerewolfBehaviour:
				return new BTBehaviourLibraryEpicT28(agent);
			case TreeType.EPIC_WerewolfChase:
				return new BTBehaviourLibraryEpicT29(agent);
			case TreeType.EPIC_WerewolfDeath:
				return new BTBehaviourLibraryEpicT30(agent);
			case TreeType.EPIC_WerewolfEvade:
				return new BTBehaviourLibraryEpicT31(agent);
			case TreeType.EPIC_WerewolfWander:
				return new BTBehaviourLibraryEpicT32(agent);
			// Reached for TreeType.Unknown and for any integer cast to TreeType that names no
			// case. Callers then get null back.
			default:
				break;
		}
		return null;
	}
	/// <summary>
	/// Tests the tree's class against each of the 33 tree classes in turn and returns the first
	/// match. A null tree matches none of the is checks.
	/// </summary>
	public static TreeType Type(Behave.Runtime.Tree tree) {
		if (tree is BTBehaviourLibraryEpicT0) {
			return TreeType.EPIC_AragogAttack;
		}
		if (tree is BTBehaviourLibraryEpicT1) {
			return TreeType.EPIC_AragogBehaviour;
		}
		if (tree is BTBehaviourLibraryEpicT2) {
			return TreeType.EPIC_AragogChase;
		}
		if (tree is BTBehaviourLibraryEpicT3) {
			return TreeType.EPIC_AragogChooseAttack;
		}
		if (tree is BTBehaviourLibraryEpicT4) {
			return TreeType.EPIC_AragogDeath;
		}
		if (tree is BTBehaviourLibraryEpicT5) {
			return TreeType.EPIC_AragogSpecialAttack;
		}
		if (tree is BTBehaviourLibraryEpicT6) {
			return TreeType.EPIC_AragogWander;
		}
		if (tree is BTBehaviourLibraryEpicT7) {
			return TreeType.EPIC_BarlogBehaviour;
		}
		if (tree is BTBehaviourLibraryEpicT8) {
			return TreeType.EPIC_BarlogChase;
		}
		if (tree is BTBehaviourLibraryEpicT9) {
			return TreeType.EPIC_BarlogDeath;
		}
		if (tree is BTBehaviourLibraryEpicT10) {
			return TreeType.EPIC_BarlogEvade;
		}
		if (tree is BTBehaviourLibraryEpicT11) {
			return TreeType.EPIC_BarlogWander;
		}
		if (tree is BTBehaviourLibraryEpicT12) {
			return TreeType.EPIC_ShivaAttack;
		}
		if (tree is BTBehaviourLibraryEpicT13) {
			return TreeType.EPIC_ShivaBehaviour;
		}
		if (tree is BTBehaviourLibraryEpicT14) {
			return TreeType.EPIC_ShivaChase;
		}
		if (tree is BTBehaviourLibraryEpicT15) {
			return TreeType.EPIC_ShivaChooseAttack;
		}
		if (tree is BTBehaviourLibraryEpicT16) {
			return TreeType.EPIC_ShivaChooseAttack2;
		}
		if (tree is BTBehaviourLibraryEpicT17) {
			return TreeType.EPIC_ShivaDeath;
		}
		if (tree is BTBehaviourLibraryEpicT18) {
			return TreeType.EPIC_ShivaSpecialAttack;
		}
		if (tree is BTBehaviourLibraryEpicT19) {
			return TreeType.EPIC_ShivaSpecialAttack1;
		}
		if (tree is BTBehaviourLibraryEpicT20) {
			return TreeType.EPIC_ShivaWander;
		}
		if (tree is BTBehaviourLibraryEpicT21) {
			return TreeType.EPIC_VariantAragogAttack;
		}
		if (tree is BTBehaviourLibraryEpicT22) {
			return TreeType.EPIC_VariantAragogBehaviour;
		}
		if (tree is BTBehaviourLibraryEpicT23) {
			return TreeType.EPIC_VariantAragogChase;
		}
		if (tree is BTBehaviourLibraryEpicT24) {
			return TreeType.EPIC_VariantAragogChooseAttack;
		}
		if (tree is BTBehaviourLibraryEpicT25) {
			return TreeType.EPIC_VariantAragogDeath;
		}
		if (tree is BTBehaviourLibraryEpicT26) {
			return TreeType.EPIC_VariantAragogSpecialAttack;
		}
		if (tree is BTBehaviourLibraryEpicT27) {
			return TreeType.EPIC_VariantAragogWander;
		}
		if (tree is BTBehaviourLibraryEpicT28) {
			return TreeType.EPIC_WerewolfBehaviour;
		}
		if (tree is BTBehaviourLibraryEpicT29) {
			return TreeType.EPIC_WerewolfChase;
		}
		if (tree is BTBehaviourLibraryEpicT30) {
			return TreeType.EPIC_WerewolfDeath;
		}
		if (tree is BTBehaviourLibraryEpicT31) {
			return TreeType.EPIC_WerewolfEvade;
		}
		if (tree is BTBehaviourLibraryEpicT32) {
			return TreeType.EPIC_WerewolfWander;
		}
		// Returned for null or for any tree that is not one of the generated classes above.
		return TreeType.Unknown;
	}

	/// <summary>
	/// The range is inclusive and contains ActionType.Unknown, so 18 counts as an action. For
	/// example, 0 and 19 return false.
	/// </summary>
	public static bool IsAction(int id) {
		return (id >= (int)ActionType.AdjustExperience && id <= (int)ActionType.Unknown);
	}
	/// <summary>
	/// The range is inclusive from 19 to 27 and contains DecoratorType.Unknown. For example, 19 is
	/// a decorator but not an action, and 28 is neither.
	/// </summary>
	public static bool IsDecorator(int id) {
		return (id >= (int)DecoratorType.Duration && id <= (int)DecoratorType.Unknown);
	}
}
