/*
 * Maps behaviour tree identifiers to tree classes for agents and sorts numeric node ids into
 * actions and decorators. TreeType numbers each tree from 0 upward, and InstantiateTree turns a
 * value into a new BTBehaviourLibraryPetsT instance, bound to the given agent, whose suffix equals
 * that number. Type walks the same classes the other way, so a tree built by InstantiateTree can
 * be mapped back to its TreeType. ActionType and DecoratorType split ids 1 to 48 into two ranges,
 * which IsAction and IsDecorator test. When a value is added or renumbered, both directions of the
 * mapping and both ranges must be kept in step.
 */
using Behave.Runtime;

/// <summary>
/// Has no fields, so each method's result depends only on its arguments. The enums supply the ids
/// and the four static methods convert between them.
/// </summary>
public class BLBehaviourLibraryPets {

	/// <summary>
	/// Values run from 0 to 113, with Unknown at 114, one past the last real tree. The switch and
	/// the if chain refer to members by name, so renumbering alone would not break them. Today the
	/// number of each tree also matches the suffix of its class, so ALIENDOG_Attack = 2 pairs with
	/// BTBehaviourLibraryPetsT2.
	/// </summary>
	public enum	TreeType
	{
		/// <summary>
		/// ALIENDOG spans 0 to 11, twelve values. ALIENDOG_AlienDogBehaviour is 0, which is also
		/// the default value of any TreeType field or variable that is never assigned.
		/// </summary>
		ALIENDOG_AlienDogBehaviour = 0,
		ALIENDOG_AlienDogCoolectLoot = 1,
		ALIENDOG_Attack = 2,
		ALIENDOG_ChaseEnemy = 3,
		ALIENDOG_ChaseEnemy1 = 4,
		ALIENDOG_ChaseEnemy2 = 5,
		ALIENDOG_Death = 6,
		ALIENDOG_EvadeEnemy = 7,
		ALIENDOG_FollowPlayer = 8,
		ALIENDOG_SpecialAction = 9,
		ALIENDOG_TeleportToPlayer = 10,
		ALIENDOG_Wander = 11,
		/// <summary>
		/// CAT spans 12 to 18, seven values.
		/// </summary>
		CAT_CatBehaviour = 12,
		CAT_CatCollectLoot = 13,
		CAT_Death = 14,
		CAT_EvadeEnemy = 15,
		CAT_FollowPlayer = 16,
		CAT_TeleportToPlayer = 17,
		CAT_Wander = 18,
		/// <summary>
		/// DOG spans 19 to 25, seven values. Names within each group are in alphabetical order, so
		/// a group's Behaviour entry is not always its first value; here DOG_DogBehaviour sits at
		/// 21.
		/// </summary>
		DOG_CollectLoot = 19,
		DOG_Death = 20,
		DOG_DogBehaviour = 21,
		DOG_EvadeEnemy = 22,
		DOG_FollowPlayer = 23,
		DOG_TeleportToPlayer = 24,
		DOG_Wander = 25,
		/// <summary>
		/// FLYING spans 26 to 45, twenty values. Most behaviours here appear twice, once plain and
		/// once with a Fly suffix, and each has its own value and class, for example
		/// FLYING_DragonWander 41 and FLYING_DragonWanderFly 42.
		/// </summary>
		FLYING_DragonAttack = 26,
		FLYING_DragonAttackFly = 27,
		FLYING_DragonBehaviour = 28,
		FLYING_DragonChaseEnemy = 29,
		FLYING_DragonChaseEnemy1 = 30,
		FLYING_DragonChaseEnemyFly = 31,
		FLYING_DragonCollectLoot = 32,
		FLYING_DragonCollectLootFly = 33,
		FLYING_DragonDeath = 34,
		FLYING_DragonEvadeEnemy = 35,
		FLYING_DragonEvadeEnemyFly = 36,
		FLYING_DragonFollowPlayer = 37,
		FLYING_DragonFollowPlayerFly = 38,
		FLYING_DragonSpecialAction = 39,
		FLYING_DragonSpecialActionFly = 40,
		FLYING_DragonWander = 41,
		FLYING_DragonWanderFly = 42,
		FLYING_MobInRange = 43,
		FLYING_PlayerInRange = 44,
		FLYING_TeleportToPlayer = 45,
		/// <summary>
		/// LAVA spans 46 to 67, twenty-two values, the largest group. Its Fly pairs follow the same
		/// pattern as FLYING, for example LAVA_LavaDragonAttackSkill 49 and
		/// LAVA_LavaDragonAttackSkillFly 50.
		/// </summary>
		LAVA_LavaChaseEnemy1 = 46,
		LAVA_LavaDragonAttack = 47,
		LAVA_LavaDragonAttackFly = 48,
		LAVA_LavaDragonAttackSkill = 49,
		LAVA_LavaDragonAttackSkillFly = 50,
		LAVA_LavaDragonBehaviour = 51,
		LAVA_LavaDragonChaseEnemy = 52,
		LAVA_LavaDragonChaseEnemyFly = 53,
		LAVA_LavaDragonCollectLoot = 54,
		LAVA_LavaDragonCollectLootFly = 55,
		LAVA_LavaDragonDeath = 56,
		LAVA_LavaDragonEvadeEnemy = 57,
		LAVA_LavaDragonEvadeEnemyFly = 58,
		LAVA_LavaDragonFollowPlayer = 59,
		LAVA_LavaDragonFollowPlayerFly = 60,
		LAVA_LavaDragonSpecialAction = 61,
		LAVA_LavaDragonSpecialActionFly = 62,
		LAVA_LavaDragonWander = 63,
		LAVA_LavaDragonWanderFly = 64,
		LAVA_MobInRange = 65,
		LAVA_PlayerInRange = 66,
		LAVA_TeleportToPlayer = 67,
		/// <summary>
		/// MECH spans 68 to 78, eleven values, and includes MECH_Rockets (76), a tree name found in
		/// no other group.
		/// </summary>
		MECH_Attack = 68,
		MECH_ChaseEnemy = 69,
		MECH_ChaseEnemy1 = 70,
		MECH_CollectLoot = 71,
		MECH_Death = 72,
		MECH_EvadeEnemy = 73,
		MECH_FollowPlayer = 74,
		MECH_MechBehaviour = 75,
		MECH_Rockets = 76,
		MECH_TeleportToPlayer = 77,
		MECH_Wander = 78,
		/// <summary>
		/// PHENIX spans 79 to 91, thirteen values. Unlike FLYING and LAVA, most of its behaviours
		/// exist only in the Fly form, without a plain partner.
		/// </summary>
		PHENIX_MobInRange = 79,
		PHENIX_PhenixAttackFly = 80,
		PHENIX_PhenixBehaviour = 81,
		PHENIX_PhenixChaseEnemy1 = 82,
		PHENIX_PhenixChaseEnemyFly = 83,
		PHENIX_PhenixCollectLootFly = 84,
		PHENIX_PhenixDeath = 85,
		PHENIX_PhenixEvadeEnemyFly = 86,
		PHENIX_PhenixFollowPlayerFly = 87,
		PHENIX_PhenixSpecialActionFly = 88,
		PHENIX_PhenixWanderFly = 89,
		PHENIX_PlayerInRange = 90,
		PHENIX_TeleportToPlayer = 91,
		/// <summary>
		/// SNOWMAN spans 92 to 102, eleven values, and includes SNOWMAN_Snowballs (99), a tree name
		/// found in no other group.
		/// </summary>
		SNOWMAN_Attack = 92,
		SNOWMAN_ChaseEnemy = 93,
		SNOWMAN_ChaseEnemy1 = 94,
		SNOWMAN_CollectLoot = 95,
		SNOWMAN_Death = 96,
		SNOWMAN_EvadeEnemy = 97,
		SNOWMAN_FollowPlayer = 98,
		SNOWMAN_Snowballs = 99,
		SNOWMAN_SnowmanBehaviour = 100,
		SNOWMAN_TeleportToPlayer = 101,
		SNOWMAN_Wander = 102,
		/// <summary>
		/// SPIDER spans 103 to 113, eleven values, and ends at the last tree that has a class.
		/// </summary>
		SPIDER_SpiderAttack = 103,
		SPIDER_SpiderBehaviour = 104,
		SPIDER_SpiderChaseEnemy = 105,
		SPIDER_SpiderChaseEnemy1 = 106,
		SPIDER_SpiderCollectLoot = 107,
		SPIDER_SpiderDeath = 108,
		SPIDER_SpiderEvadeEnemy = 109,
		SPIDER_SpiderFollowPlayer = 110,
		SPIDER_SpiderSpecialAction = 111,
		SPIDER_SpiderWander = 112,
		SPIDER_TeleportToPlayer = 113,
		/// <summary>
		/// Unknown has no class of its own. InstantiateTree returns null for it, and Type returns
		/// it for any tree that matches none of the checks, including a null tree.
		/// </summary>
		Unknown = 114,
	};

	/// <summary>
	/// Action ids are 1 to 28. Every action id is below the first decorator id, so a raw int can be
	/// classified by comparing it with the bounds in IsAction and IsDecorator.
	/// </summary>
	public enum ActionType
	{
		/// <summary>
		/// Numbering starts at 1, so 0 is never a valid action id and IsAction rejects it. Unknown
		/// (28) still lies inside the range IsAction accepts.
		/// </summary>
		Attack = 1,
		AttackMechRocket = 2,
		AttackSnowballs = 3,
		Destroy = 4,
		DieEffect = 5,
		DragonSeekPlayer = 6,
		DragonSeekTarget = 7,
		EnableBreath = 8,
		EvadeTarget = 9,
		FacePlayer = 10,
		Fly = 11,
		FlyRandomDir = 12,
		FlyRandomDirHorisontal = 13,
		Jump = 14,
		LookAtTarget = 15,
		NewAction = 16,
		NotifyDeath = 17,
		PetLoseExperience = 18,
		SeekPlayer = 19,
		SeekTarget = 20,
		StartAnimation = 21,
		/// <summary>
		/// C# names are case-sensitive, so stop (22) and Stop (23) are separate members with
		/// separate ids. Code that turns a name into an id has to keep the exact case to get the
		/// right one.
		/// </summary>
		stop = 22,
		Stop = 23,
		StopFlying = 24,
		TeleportToPlayer = 25,
		Wait = 26,
		WalkRandomDir = 27,
		Unknown = 28,
	};

	/// <summary>
	/// Decorator ids start at 29 and end with Unknown at 48. Once IsAction or IsDecorator has said
	/// which range a raw int belongs to, it can be cast to the matching enum. For example,
	/// WhileAlive is 36, which IsDecorator accepts and IsAction rejects.
	/// </summary>
	public enum DecoratorType
	{
		Duration = 29,
		IfFlying = 30,
		IfGrounded = 31,
		IfNotFlying = 32,
		IfPlayerHigh = 33,
		IfRandom = 34,
		IfTargetHigh = 35,
		WhileAlive = 36,
		WhileHaveRockets = 37,
		WhileHealth = 38,
		WhileNotCreative = 39,
		WhileNotHealth = 40,
		WhilePlayerInRange = 41,
		WhilePlayerNotInRange = 42,
		WhileTargetAlive = 43,
		WhileTargetInRange = 44,
		WhileTargetIsLoot = 45,
		WhileTargetIsMob = 46,
		WhileTargetNotInRange = 47,
		Unknown = 48,
	};

	/// <summary>
	/// Holds only Unknown, with value 1. That number is also ActionType.Attack, and IsAction checks
	/// only the number, so it would report a context id as an action; a context id is meaningful
	/// only together with its enum type.
	/// </summary>
	public enum ContextType
	{
		Unknown = 1,
	};

	/// <summary>
	/// Numbering starts at 0, so PriorityOutputN has the value N minus 1: PriorityOutput4 is 3 and
	/// PriorityOutput6 is 5. Unknown takes 6, one past the last output. None of the methods here
	/// read these values.
	/// </summary>
	public enum PriorityType
	{
		PriorityOutput1 = 0,
		PriorityOutput2 = 1,
		PriorityOutput3 = 2,
		PriorityOutput4 = 3,
		PriorityOutput5 = 4,
		PriorityOutput6 = 5,
		Unknown = 6,
	};


	/// <summary>
	/// Builds a tree for treeType by calling the constructor of the matching class with agent. Each
	/// call uses new, so two calls with the same value give two separate trees. Unknown, and any
	/// int cast to TreeType outside 0 to 113, end in the default branch and yield null, so callers
	/// must check the result before using it. The agent is passed on as given; this method does not
	/// check it for null.
	/// </summary>
	public static Behave.Runtime.Tree InstantiateTree(TreeType treeType, Behave.Runtime.IAgent agent) {
		switch (treeType)
		{
			// Cases follow the enum order, and each class suffix equals the enum value:
			// TreeType.CAT_Wander (18) builds BTBehaviourLibraryPetsT18.
			case TreeType.ALIENDOG_AlienDogBehaviour:
				return new BTBehaviourLibraryPetsT0(agent);
			case TreeType.ALIENDOG_AlienDogCoolectLoot:
				return new BTBehaviourLibraryPetsT1(agent);
			case TreeType.ALIENDOG_Attack:
				return new BTBehaviourLibraryPetsT2(agent);
			case TreeType.ALIENDOG_ChaseEnemy:
				return new BTBehaviourLibraryPetsT3(agent);
			case TreeType.ALIENDOG_ChaseEnemy1:
				return new BTBehaviourLibraryPetsT4(agent);
			case TreeType.ALIENDOG_ChaseEnemy2:
				return new BTBehaviourLibraryPetsT5(agent);
			case TreeType.ALIENDOG_Death:
				return new BTBehaviourLibraryPetsT6(agent);
			case TreeType.ALIENDOG_EvadeEnemy:
				return new BTBehaviourLibraryPetsT7(agent);
			case TreeType.ALIENDOG_FollowPlayer:
				return new BTBehaviourLibraryPetsT8(agent);
			case TreeType.ALIENDOG_SpecialAction:
				return new BTBehaviourLibraryPetsT9(agent);
			case TreeType.ALIENDOG_TeleportToPlayer:
				return new BTBehaviourLibraryPetsT10(agent);
			case TreeType.ALIENDOG_Wander:
				return new BTBehaviourLibraryPetsT11(agent);
			case TreeType.CAT_CatBehaviour:
				return new BTBehaviourLibraryPetsT12(agent);
			case TreeType.CAT_CatCollectLoot:
				return new BTBehaviourLibraryPetsT13(agent);
			case TreeType.CAT_Death:
				return new BTBehaviourLibraryPetsT14(agent);
			case TreeType.CAT_EvadeEnemy:
				return new BTBehaviourLibraryPetsT15(agent);
			case TreeType.CAT_FollowPlayer:
				return new BTBehaviourLibraryPetsT16(agent);
			case TreeType.CAT_TeleportToPlayer:
				return new BTBehaviourLibraryPetsT17(agent);
			case TreeType.CAT_Wander:
				return new BTBehaviourLibraryPetsT18(agent);
			case TreeType.DOG_CollectLoot:
				return new BTBehaviourLibraryPetsT19(agent);
			case TreeType.DOG_Death:
				return new BTBehaviourLibraryPetsT20(agent);
			case TreeType.DOG_DogBehaviour:
				return new BTBehaviourLibraryPetsT21(agent);
			case TreeType.DOG_EvadeEnemy:
				return new BTBehaviourLibraryPetsT22(agent);
			case TreeType.DOG_FollowPlayer:
				return new BTBehaviourLibraryPetsT23(agent);
			case TreeType.DOG_TeleportToPlayer:
				return new BTBehaviourLibraryPetsT24(agent);
			case TreeType.DOG_Wander:
				return new BTBehaviourLibraryPetsT25(agent);
			// FLYING cases start here at BTBehaviourLibraryPetsT26. A plain value and its Fly
			// variant build different classes, so passing the wrong member of a pair yields a
			// different tree rather than an error.
			case TreeType.FLYING_DragonAttack:
				return new BTBehaviourLibraryPetsT26(agent);
			case TreeType.FLYING_DragonAttackFly:
				return new BTBehaviourLibraryPetsT27(agent);
			case TreeType.FLYING_DragonBehaviour:
				return new BTBehaviourLibraryPetsT28(agent);
			case TreeType.FLYING_DragonChaseEnemy:
				return new BTBehaviourLibraryPetsT29(agent);
			case TreeType.FLYING_DragonChaseEnemy1:
				return new BTBehaviourLibraryPetsT30(agent);
			case TreeType.FLYING_DragonChaseEnemyFly:
				return new BTBehaviourLibraryPetsT31(agent);
			case TreeType.FLYING_DragonCollectLoot:
				return new BTBehaviourLibraryPetsT32(agent);
			case TreeType.FLYING_DragonCollectLootFly:
				return new BTBehaviourLibraryPetsT33(agent);
			case TreeType.FLYING_DragonDeath:
				return new BTBehaviourLibraryPetsT34(agent);
			case TreeType.FLYING_DragonEvadeEnemy:
				return new BTBehaviourLibraryPetsT35(agent);
			case TreeType.FLYING_DragonEvadeEnemyFly:
				return new BTBehaviourLibraryPetsT36(agent);
			case TreeType.FLYING_DragonFollowPlayer:
				return new BTBehaviourLibraryPetsT37(agent);
			case TreeType.FLYING_DragonFollowPlayerFly:
				return new BTBehaviourLibraryPetsT38(agent);
			case TreeType.FLYING_DragonSpecialAction:
				return new BTBehaviourLibraryPetsT39(agent);
			case TreeType.FLYING_DragonSpecialActionFly:
				return new BTBehaviourLibraryPetsT40(agent);
			case TreeType.FLYING_DragonWander:
				return new BTBehaviourLibraryPetsT41(agent);
			case TreeType.FLYING_DragonWanderFly:
				return new BTBehaviourLibraryPetsT42(agent);
			case TreeType.FLYING_MobInRange:
				return new BTBehaviourLibraryPetsT43(agent);
			case TreeType.FLYING_PlayerInRange:
				return new BTBehaviourLibraryPetsT44(agent);
			case TreeType.FLYING_TeleportToPlayer:
				return new BTBehaviourLibraryPetsT45(agent);
			case TreeType.LAVA_LavaChaseEnemy1:
				return new BTBehaviourLibraryPetsT46(agent);
			case TreeType.LAVA_LavaDragonAttack:
				return new BTBehaviourLibraryPetsT47(agent);
			case TreeType.LAVA_LavaDragonAttackFly:
				return new BTBehaviourLibraryPetsT48(agent);
			case TreeType.LAVA_LavaDragonAttackSkill:
				return new BTBehaviourLibraryPetsT49(agent);
			case TreeType.LAVA_LavaDragonAttackSkillFly:
				return new BTBehaviourLibraryPetsT50(agent);
			case TreeType.LAVA_LavaDragonBehaviour:
				return new BTBehaviourLibraryPetsT51(agent);
			case TreeType.LAVA_LavaDragonChaseEnemy:
				return new BTBehaviourLibraryPetsT52(agent);
			case TreeType.LAVA_LavaDragonChaseEnemyFly:
				return new BTBehaviourLibraryPetsT53(agent);
			case TreeType.LAVA_LavaDragonCollectLoot:
				return new BTBehaviourLibraryPetsT54(agent);
			case TreeType.LAVA_LavaDragonCollectLootFly:
				return new BTBehaviourLibraryPetsT55(agent);
			case TreeType.LAVA_LavaDragonDeath:
				return new BTBehaviourLibraryPetsT56(agent);
			case TreeType.LAVA_LavaDragonEvadeEnemy:
				return new BTBehaviourLibraryPetsT57(agent);
			case TreeType.LAVA_LavaDragonEvadeEnemyFly:
				return new BTBehaviourLibraryPetsT58(agent);
			case TreeType.LAVA_LavaDragonFollowPlayer:
				return new BTBehaviourLibraryPetsT59(agent);
			case TreeType.LAVA_LavaDragonFollowPlayerFly:
				return new BTBehaviourLibraryPetsT60(agent);
			case TreeType.LAVA_LavaDragonSpecialAction:
				return new BTBehaviourLibraryPetsT61(agent);
			case TreeType.LAVA_LavaDragonSpecialActionFly:
				return new BTBehaviourLibraryPetsT62(agent);
			case TreeType.LAVA_LavaDragonWander:
				return new BTBehaviourLibraryPetsT63(agent);
			case TreeType.LAVA_LavaDragonWanderFly:
				return new BTBehaviourLibraryPetsT64(agent);
			case TreeType.LAVA_MobInRange:
				return new BTBehaviourLibraryPetsT65(agent);
			case TreeType.LAVA_PlayerInRange:
				return new BTBehaviourLibraryPetsT66(agent);
			case TreeType.LAVA_TeleportToPlayer:
				return new BTBehaviourLibraryPetsT67(agent);
			case TreeType.MECH_Attack:
				return new BTBehaviourLibraryPetsT68(agent);
			case TreeType.MECH_ChaseEnemy:
				return new BTBehaviourLibraryPetsT69(agent);
			case TreeType.MECH_ChaseEnemy1:
				return new BTBehaviourLibraryPetsT70(agent);
			case TreeType.MECH_CollectLoot:
				return new BTBehaviourLibraryPetsT71(agent);
			case TreeType.MECH_Death:
				return new BTBehaviourLibraryPetsT72(agent);
			case TreeType.MECH_EvadeEnemy:
				return new BTBehaviourLibraryPetsT73(agent);
			case TreeType.MECH_FollowPlayer:
				return new BTBehaviourLibraryPetsT74(agent);
			case TreeType.MECH_MechBehaviour:
				return new BTBehaviourLibraryPetsT75(agent);
			case TreeType.MECH_Rockets:
				return new BTBehaviourLibraryPetsT76(agent);
			case TreeType.MECH_TeleportToPlayer:
				return new BTBehaviourLibraryPetsT77(agent);
			case TreeType.MECH_Wander:
				return new BTBehaviourLibraryPetsT78(agent);
			case TreeType.PHENIX_MobInRange:
				return new BTBehaviourLibraryPetsT79(agent);
			case TreeType.PHENIX_PhenixAttackFly:
				return new BTBehaviourLibraryPetsT80(agent);
			case TreeType.PHENIX_PhenixBehaviour:
				return new BTBehaviourLibraryPetsT81(agent);
			case TreeType.PHENIX_PhenixChaseEnemy1:
				return new BTBehaviourLibraryPetsT82(agent);
			case TreeType.PHENIX_PhenixChaseEnemyFly:
				return new BTBehaviourLibraryPetsT83(agent);
			case TreeType.PHENIX_PhenixCollectLootFly:
				return new BTBehaviourLibraryPetsT84(agent);
			case TreeType.PHENIX_PhenixDeath:
				return new BTBehaviourLibraryPetsT85(agent);
			case TreeType.PHENIX_PhenixEvadeEnemyFly:
				return new BTBehaviourLibraryPetsT86(agent);
			case TreeType.PHENIX_PhenixFollowPlayerFly:
				return new BTBehaviourLibraryPetsT87(agent);
			case TreeType.PHENIX_PhenixSpecialActionFly:
				return new BTBehaviourLibraryPetsT88(agent);
			case TreeType.PHENIX_PhenixWanderFly:
				return new BTBehaviourLibraryPetsT89(agent);
			case TreeType.PHENIX_PlayerInRange:
				return new BTBehaviourLibraryPetsT90(agent);
			case TreeType.PHENIX_TeleportToPlayer:
				return new BTBehaviourLibraryPetsT91(agent);
			case TreeType.SNOWMAN_Attack:
				return new BTBehaviourLibraryPetsT92(agent);
			case TreeType.SNOWMAN_ChaseEnemy:
				return new BTBehaviourLibraryPetsT93(agent);
			case TreeType.SNOWMAN_ChaseEnemy1:
				return new BTBehaviourLibraryPetsT94(agent);
			case TreeType.SNOWMAN_CollectLoot:
				return new BTBehaviourLibraryPetsT95(agent);
			case TreeType.SNOWMAN_Death:
				return new BTBehaviourLibraryPetsT96(agent);
			case TreeType.SNOWMAN_EvadeEnemy:
				return new BTBehaviourLibraryPetsT97(agent);
			case TreeType.SNOWMAN_FollowPlayer:
				return new BTBehaviourLibraryPetsT98(agent);
			case TreeType.SNOWMAN_Snowballs:
				return new BTBehaviourLibraryPetsT99(agent);
			case TreeType.SNOWMAN_SnowmanBehaviour:
				return new BTBehaviourLibraryPetsT100(agent);
			case TreeType.SNOWMAN_TeleportToPlayer:
				return new BTBehaviourLibraryPetsT101(agent);
			case TreeType.SNOWMAN_Wander:
				return new BTBehaviourLibraryPetsT102(agent);
			case TreeType.SPIDER_SpiderAttack:
				return new BTBehaviourLibraryPetsT103(agent);
			case TreeType.SPIDER_SpiderBehaviour:
				return new BTBehaviourLibraryPetsT104(agent);
			case TreeType.SPIDER_SpiderChaseEnemy:
				return new BTBehaviourLibraryPetsT105(agent);
			case TreeType.SPIDER_SpiderChaseEnemy1:
				return new BTBehaviourLibraryPetsT106(agent);
			case TreeType.SPIDER_SpiderCollectLoot:
				return new BTBehaviourLibraryPetsT107(agent);
			case TreeType.SPIDER_SpiderDeath:
				return new BTBehaviourLibraryPetsT108(agent);
			case TreeType.SPIDER_SpiderEvadeEnemy:
				return new BTBehaviourLibraryPetsT109(agent);
			case TreeType.SPIDER_SpiderFollowPlayer:
				return new BTBehaviourLibraryPetsT110(agent);
			case TreeType.SPIDER_SpiderSpecialAction:
				return new BTBehaviourLibraryPetsT111(agent);
			case TreeType.SPIDER_SpiderWander:
				return new BTBehaviourLibraryPetsT112(agent);
			case TreeType.SPIDER_TeleportToPlayer:
				return new BTBehaviourLibraryPetsT113(agent);
			// Reached for TreeType.Unknown (114) and for out-of-range values such as
			// (TreeType)200, since a C# enum variable can hold any value of its underlying int. No
			// exception is thrown.
			default:
				return null;
		}
	}
	/// <summary>
	/// Recovers the TreeType of an existing tree by testing it against each class in enum order and
	/// returning the first match. The is operator is false for null, so a null tree fails every
	/// check and ends at Unknown, as does any Tree subclass not named here. The cost grows with the
	/// value: BTBehaviourLibraryPetsT113 is matched only after 113 earlier tests fail.
	/// </summary>
	public static TreeType Type(Tree tree)
	{
		// These checks pair each class with the same TreeType as the switch in InstantiateTree. A
		// new tree needs a case there and a check here with the same value, or
		// Type(InstantiateTree(t, agent)) would stop returning t. Because is also matches
		// subclasses, the order of checks would decide the result if one class here derived from
		// another.
		if (tree is BTBehaviourLibraryPetsT0)
		{
			return TreeType.ALIENDOG_AlienDogBehaviour;
		}
		if (tree is BTBehaviourLibraryPetsT1)
		{
			return TreeType.ALIENDOG_AlienDogCoolectLoot;
		}
		if (tree is BTBehaviourLibraryPetsT2)
		{
			return TreeType.ALIENDOG_Attack;
		}
		if (tree is BTBehaviourLibraryPetsT3)
		{
			return TreeType.ALIENDOG_ChaseEnemy;
		}
		if (tree is BTBehaviourLibraryPetsT4)
		{
			return TreeType.ALIENDOG_ChaseEnemy1;
		}
		if (tree is BTBehaviourLibraryPetsT5)
		{
			return TreeType.ALIENDOG_ChaseEnemy2;
		}
		if (tree is BTBehaviourLibraryPetsT6)
		{
			return TreeType.ALIENDOG_Death;
		}
		if (tree is BTBehaviourLibraryPetsT7)
		{
			return TreeType.ALIENDOG_EvadeEnemy;
		}
		if (tree is BTBehaviourLibraryPetsT8)
		{
			return TreeType.ALIENDOG_FollowPlayer;
		}
		if (tree is BTBehaviourLibraryPetsT9)
		{
			return TreeType.ALIENDOG_SpecialAction;
		}
		if (tree is BTBehaviourLibraryPetsT10)
		{
			return TreeType.ALIENDOG_TeleportToPlayer;
		}
		if (tree is BTBehaviourLibraryPetsT11)
		{
			return TreeType.ALIENDOG_Wander;
		}
		if (tree is BTBehaviourLibraryPetsT12)
		{
			return TreeType.CAT_CatBehaviour;
		}
		if (tree is BTBehaviourLibraryPetsT13)
		{
			return TreeType.CAT_CatCollectLoot;
		}
		if (tree is BTBehaviourLibraryPetsT14)
		{
			return TreeType.CAT_Death;
		}
		if (tree is BTBehaviourLibraryPetsT15)
		{
			return TreeType.CAT_EvadeEnemy;
		}
		if (tree is BTBehaviourLibraryPetsT16)
		{
			return TreeType.CAT_FollowPlayer;
		}
		if (tree is BTBehaviourLibraryPetsT17)
		{
			return TreeType.CAT_TeleportToPlayer;
		}
		if (tree is BTBehaviourLibraryPetsT18)
		{
			return TreeType.CAT_Wander;
		}
		if (tree is BTBehaviourLibraryPetsT19)
		{
			return TreeType.DOG_CollectLoot;
		}
		if (tree is BTBehaviourLibraryPetsT20)
		{
			return TreeType.DOG_Death;
		}
		if (tree is BTBehaviourLibraryPetsT21)
		{
			return TreeType.DOG_DogBehaviour;
		}
		if (tree is BTBehaviourLibraryPetsT22)
		{
			return TreeType.DOG_EvadeEnemy;
		}
		if (tree is BTBehaviourLibraryPetsT23)
		{
			return TreeType.DOG_FollowPlayer;
		}
		if (tree is BTBehaviourLibraryPetsT24)
		{
			return TreeType.DOG_TeleportToPlayer;
		}
		if (tree is BTBehaviourLibraryPetsT25)
		{
			return TreeType.DOG_Wander;
		}
		// FLYING checks start at T26. As in the switch, a plain tree and its Fly variant are
		// different classes and map to different values.
		if (tree is BTBehaviourLibraryPetsT26)
		{
			return TreeType.FLYING_DragonAttack;
		}
		if (tree is BTBehaviourLibraryPetsT27)
		{
			return TreeType.FLYING_DragonAttackFly;
		}
		if (tree is BTBehaviourLibraryPetsT28)
		{
			return TreeType.FLYING_DragonBehaviour;
		}
		if (tree is BTBehaviourLibraryPetsT29)
		{
			return TreeType.FLYING_DragonChaseEnemy;
		}
		if (tree is BTBehaviourLibraryPetsT30)
		{
			return TreeType.FLYING_DragonChaseEnemy1;
		}
		if (tree is BTBehaviourLibraryPetsT31)
		{
			return TreeType.FLYING_DragonChaseEnemyFly;
		}
		if (tree is BTBehaviourLibraryPetsT32)
		{
			return TreeType.FLYING_DragonCollectLoot;
		}
		if (tree is BTBehaviourLibraryPetsT33)
		{
			return TreeType.FLYING_DragonCollectLootFly;
		}
		if (tree is BTBehaviourLibraryPetsT34)
		{
			return TreeType.FLYING_DragonDeath;
		}
		if (tree is BTBehaviourLibraryPetsT35)
		{
			return TreeType.FLYING_DragonEvadeEnemy;
		}
		if (tree is BTBehaviourLibraryPetsT36)
		{
			return TreeType.FLYING_DragonEvadeEnemyFly;
		}
		if (tree is BTBehaviourLibraryPetsT37)
		{
			return TreeType.FLYING_DragonFollowPlayer;
		}
		if (tree is BTBehaviourLibraryPetsT38)
		{
			return TreeType.FLYING_DragonFollowPlayerFly;
		}
		if (tree is BTBehaviourLibraryPetsT39)
		{
			return TreeType.FLYING_DragonSpecialAction;
		}
		if (tree is BTBehaviourLibraryPetsT40)
		{
			return TreeType.FLYING_DragonSpecialActionFly;
		}
		if (tree is BTBehaviourLibraryPetsT41)
		{
			return TreeType.FLYING_DragonWander;
		}
		if (tree is BTBehaviourLibraryPetsT42)
		{
			return TreeType.FLYING_DragonWanderFly;
		}
		if (tree is BTBehaviourLibraryPetsT43)
		{
			return TreeType.FLYING_MobInRange;
		}
		if (tree is BTBehaviourLibraryPetsT44)
		{
			return TreeType.FLYING_PlayerInRange;
		}
		if (tree is BTBehaviourLibraryPetsT45)
		{
			return TreeType.FLYING_TeleportToPlayer;
		}
		if (tree is BTBehaviourLibraryPetsT46)
		{
			return TreeType.LAVA_LavaChaseEnemy1;
		}
		if (tree is BTBehaviourLibraryPetsT47)
		{
			return TreeType.LAVA_LavaDragonAttack;
		}
		if (tree is BTBehaviourLibraryPetsT48)
		{
			return TreeType.LAVA_LavaDragonAttackFly;
		}
		if (tree is BTBehaviourLibraryPetsT49)
		{
			return TreeType.LAVA_LavaDragonAttackSkill;
		}
		if (tree is BTBehaviourLibraryPetsT50)
		{
			return TreeType.LAVA_LavaDragonAttackSkillFly;
		}
		if (tree is BTBehaviourLibraryPetsT51)
		{
			return TreeType.LAVA_LavaDragonBehaviour;
		}
		if (tree is BTBehaviourLibraryPetsT52)
		{
			return TreeType.LAVA_LavaDragonChaseEnemy;
		}
		if (tree is BTBehaviourLibraryPetsT53)
		{
			return TreeType.LAVA_LavaDragonChaseEnemyFly;
		}
		if (tree is BTBehaviourLibraryPetsT54)
		{
			return TreeType.LAVA_LavaDragonCollectLoot;
		}
		if (tree is BTBehaviourLibraryPetsT55)
		{
			return TreeType.LAVA_LavaDragonCollectLootFly;
		}
		if (tree is BTBehaviourLibraryPetsT56)
		{
			return TreeType.LAVA_LavaDragonDeath;
		}
		if (tree is BTBehaviourLibraryPetsT57)
		{
			return TreeType.LAVA_LavaDragonEvadeEnemy;
		}
		if (tree is BTBehaviourLibraryPetsT58)
		{
			return TreeType.LAVA_LavaDragonEvadeEnemyFly;
		}
		if (tree is BTBehaviourLibraryPetsT59)
		{
			return TreeType.LAVA_LavaDragonFollowPlayer;
		}
		if (tree is BTBehaviourLibraryPetsT60)
		{
			return TreeType.LAVA_LavaDragonFollowPlayerFly;
		}
		if (tree is BTBehaviourLibraryPetsT61)
		{
			return TreeType.LAVA_LavaDragonSpecialAction;
		}
		if (tree is BTBehaviourLibraryPetsT62)
		{
			return TreeType.LAVA_LavaDragonSpecialActionFly;
		}
		if (tree is BTBehaviourLibraryPetsT63)
		{
			return TreeType.LAVA_LavaDragonWander;
		}
		if (tree is BTBehaviourLibraryPetsT64)
		{
			return TreeType.LAVA_LavaDragonWanderFly;
		}
		if (tree is BTBehaviourLibraryPetsT65)
		{
			return TreeType.LAVA_MobInRange;
		}
		if (tree is BTBehaviourLibraryPetsT66)
		{
			return TreeType.LAVA_PlayerInRange;
		}
		if (tree is BTBehaviourLibraryPetsT67)
		{
			return TreeType.LAVA_TeleportToPlayer;
		}
		if (tree is BTBehaviourLibraryPetsT68)
		{
			return TreeType.MECH_Attack;
		}
		if (tree is BTBehaviourLibraryPetsT69)
		{
			return TreeType.MECH_ChaseEnemy;
		}
		if (tree is BTBehaviourLibraryPetsT70)
		{
			return TreeType.MECH_ChaseEnemy1;
		}
		if (tree is BTBehaviourLibraryPetsT71)
		{
			return TreeType.MECH_CollectLoot;
		}
		if (tree is BTBehaviourLibraryPetsT72)
		{
			return TreeType.MECH_Death;
		}
		if (tree is BTBehaviourLibraryPetsT73)
		{
			return TreeType.MECH_EvadeEnemy;
		}
		if (tree is BTBehaviourLibraryPetsT74)
		{
			return TreeType.MECH_FollowPlayer;
		}
		if (tree is BTBehaviourLibraryPetsT75)
		{
			return TreeType.MECH_MechBehaviour;
		}
		if (tree is BTBehaviourLibraryPetsT76)
		{
			return TreeType.MECH_Rockets;
		}
		if (tree is BTBehaviourLibraryPetsT77)
		{
			return TreeType.MECH_TeleportToPlayer;
		}
		if (tree is BTBehaviourLibraryPetsT78)
		{
			return TreeType.MECH_Wander;
		}
		if (tree is BTBehaviourLibraryPetsT79)
		{
			return TreeType.PHENIX_MobInRange;
		}
		if (tree is BTBehaviourLibraryPetsT80)
		{
			return TreeType.PHENIX_PhenixAttackFly;
		}
		if (tree is BTBehaviourLibraryPetsT81)
		{
			return TreeType.PHENIX_PhenixBehaviour;
		}
		if (tree is BTBehaviourLibraryPetsT82)
		{
			return TreeType.PHENIX_PhenixChaseEnemy1;
		}
		if (tree is BTBehaviourLibraryPetsT83)
		{
			return TreeType.PHENIX_PhenixChaseEnemyFly;
		}
		if (tree is BTBehaviourLibraryPetsT84)
		{
			return TreeType.PHENIX_PhenixCollectLootFly;
		}
		if (tree is BTBehaviourLibraryPetsT85)
		{
			return TreeType.PHENIX_PhenixDeath;
		}
		if (tree is BTBehaviourLibraryPetsT86)
		{
			return TreeType.PHENIX_PhenixEvadeEnemyFly;
		}
		if (tree is BTBehaviourLibraryPetsT87)
		{
			return TreeType.PHENIX_PhenixFollowPlayerFly;
		}
		if (tree is BTBehaviourLibraryPetsT88)
		{
			return TreeType.PHENIX_PhenixSpecialActionFly;
		}
		if (tree is BTBehaviourLibraryPetsT89)
		{
			return TreeType.PHENIX_PhenixWanderFly;
		}
		if (tree is BTBehaviourLibraryPetsT90)
		{
			return TreeType.PHENIX_PlayerInRange;
		}
		if (tree is BTBehaviourLibraryPetsT91)
		{
			return TreeType.PHENIX_TeleportToPlayer;
		}
		if (tree is BTBehaviourLibraryPetsT92)
		{
			return TreeType.SNOWMAN_Attack;
		}
		if (tree is BTBehaviourLibraryPetsT93)
		{
			return TreeType.SNOWMAN_ChaseEnemy;
		}
		if (tree is BTBehaviourLibraryPetsT94)
		{
			return TreeType.SNOWMAN_ChaseEnemy1;
		}
		if (tree is BTBehaviourLibraryPetsT95)
		{
			return TreeType.SNOWMAN_CollectLoot;
		}
		if (tree is BTBehaviourLibraryPetsT96)
		{
			return TreeType.SNOWMAN_Death;
		}
		if (tree is BTBehaviourLibraryPetsT97)
		{
			return TreeType.SNOWMAN_EvadeEnemy;
		}
		if (tree is BTBehaviourLibraryPetsT98)
		{
			return TreeType.SNOWMAN_FollowPlayer;
		}
		if (tree is BTBehaviourLibraryPetsT99)
		{
			return TreeType.SNOWMAN_Snowballs;
		}
		if (tree is BTBehaviourLibraryPetsT100)
		{
			return TreeType.SNOWMAN_SnowmanBehaviour;
		}
		if (tree is BTBehaviourLibraryPetsT101)
		{
			return TreeType.SNOWMAN_TeleportToPlayer;
		}
		if (tree is BTBehaviourLibraryPetsT102)
		{
			return TreeType.SNOWMAN_Wander;
		}
		// The SPIDER checks are the last eleven, so a SPIDER tree is recognised only after 103
		// failed tests.
		if (tree is BTBehaviourLibraryPetsT103)
		{
			return TreeType.SPIDER_SpiderAttack;
		}
		if (tree is BTBehaviourLibraryPetsT104)
		{
			return TreeType.SPIDER_SpiderBehaviour;
		}
		if (tree is BTBehaviourLibraryPetsT105)
		{
			return TreeType.SPIDER_SpiderChaseEnemy;
		}
		if (tree is BTBehaviourLibraryPetsT106)
		{
			return TreeType.SPIDER_SpiderChaseEnemy1;
		}
		if (tree is BTBehaviourLibraryPetsT107)
		{
			return TreeType.SPIDER_SpiderCollectLoot;
		}
		if (tree is BTBehaviourLibraryPetsT108)
		{
			return TreeType.SPIDER_SpiderDeath;
		}
		if (tree is BTBehaviourLibraryPetsT109)
		{
			return TreeType.SPIDER_SpiderEvadeEnemy;
		}
		if (tree is BTBehaviourLibraryPetsT110)
		{
			return TreeType.SPIDER_SpiderFollowPlayer;
		}
		if (tree is BTBehaviourLibraryPetsT111)
		{
			return TreeType.SPIDER_SpiderSpecialAction;
		}
		if (tree is BTBehaviourLibraryPetsT112)
		{
			return TreeType.SPIDER_SpiderWander;
		}
		if (tree is BTBehaviourLibraryPetsT113)
		{
			return TreeType.SPIDER_TeleportToPlayer;
		}
		// Reached for null and for trees of any class not checked above. InstantiateTree never
		// builds a tree for Unknown, so a tree made there never maps to this value.
		return TreeType.Unknown;
	}
	/// <summary>
	/// Takes a raw int, so an id of either kind can be tested before any cast. For example,
	/// (int)ActionType.Wait is 26 and passes, while 0 and 29 fail.
	/// </summary>
	public static bool IsAction(int id)
	{
		// Ids 1 to 28 are actions, so ActionType.Unknown (28) falls inside the range. If an
		// action is added, this bound, the first DecoratorType value and IsDecorator must all move
		// together, or an action id would be read as a decorator.
		return (id >= 1 && id < 29);
	}
	/// <summary>
	/// Example: (int)DecoratorType.WhileTargetIsMob is 46, which passes. Both 49 and 28 fail; 28 is
	/// ActionType.Unknown.
	/// </summary>
	public static bool IsDecorator(int id)
	{
		// Ids 29 to 48 are decorators, which includes DecoratorType.Unknown (48). Because the
		// action and decorator ranges are contiguous and do not overlap, a given id satisfies at
		// most one of IsAction and IsDecorator. Any id below 1 or above 48 satisfies neither.
		return (id >= 29 && id < 49);
	}
}
