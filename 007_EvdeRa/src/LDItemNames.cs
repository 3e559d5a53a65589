/*
 * Holds item identifiers as public const string fields, each value spelled exactly like its field
 * name, so callers write LDItemNames.Sword instead of the literal "Sword". The class has no state
 * and no methods. Fields sit in blocks under bare numeric marker comments and, near the end, under
 * headed groups. Because the fields are const, the C# compiler copies each literal into every
 * place that uses it, so a changed value reaches another assembly only after that assembly is
 * rebuilt. No two fields here share a value.
 */
using UnityEngine;
/// <summary>
/// L d item names.
/// </summary>
public class LDItemNames {
	// 1
	public const string AngelicSwordL 				= 	"AngelicSwordL";
	/// <summary>
	/// Every value is plain letters, digits or underscores with no spaces, and must match its field
	/// name character for character.
	/// </summary>
	public const string Sword 						= 	"Sword";
	public const string ShortSword 					= 	"ShortSword";
	public const string EpicSword 					= 	"EpicSword";
	public const string HuntingKnife 				= 	"HuntingKnife";
	public const string Bow 						= 	"Bow";
	public const string PhoenixBow 					= 	"PhoenixBow";
	public const string CrystalSword 				= 	"CrystalSword";
	public const string LongSword 					= 	"LongSword";
	/// <summary>
	/// Pairs with AngelicSwordL at the top of this block; the two values differ only in the final
	/// letter, so renaming one means checking the other.
	/// </summary>
	public const string AngelicSwordR 				= 	"AngelicSwordR";
	public const string Gun 						= 	"Gun";
	public const string SandClock 					= 	"SandClock";
	public const string GreatSword 					= 	"GreatSword";
	// 6
	public const string MetalFenceGate 				= 	"MetalFenceGate";
	public const string PalmFence 					= 	"PalmFence";
	public const string BirchFence 					= 	"BirchFence";
	public const string Saddle 						= 	"Saddle";
	public const string StoneFence 					= 	"StoneFence";
	public const string SoulCatcher 				= 	"SoulCatcher";
	public const string BrickFence 					= 	"BrickFence";
	public const string CarSummoner 				= 	"CarSummoner";
	public const string OldStoneFence 				= 	"OldStoneFence";
	public const string PalmStair 					= 	"PalmStair";
	public const string StoneStair 					= 	"StoneStair";
	public const string Pipe 						= 	"Pipe";
	public const string BirchStair 					= 	"BirchStair";
	public const string BrickStair 					= 	"BrickStair";
	/// <summary>
	/// Summoner fields all end in "Summoner", so an ordinal EndsWith("Summoner") check on any of
	/// their values is true; CatSummoner and CarSummoner differ by a single letter.
	/// </summary>
	public const string CatSummoner 				= 	"CatSummoner";
	public const string JungleBushPlant 			= 	"JungleBushPlant";
	public const string OldStoneStair 				= 	"OldStoneStair";
	public const string Drill 						= 	"Drill";
	public const string SpruceTreePlant 			= 	"SpruceTreePlant";
	// 3
	public const string Table 						= 	"Table";
	public const string Replicator 					= 	"Replicator";
	public const string AcaciaPlant 				= 	"AcaciaPlant";
	public const string JetPack 					= 	"JetPack";
	public const string WingsLight 					= 	"WingsLight";
	public const string WingsBlack 					= 	"WingsBlack";
	public const string WingsWhite 					= 	"WingsWhite";
	public const string JungleTreePlant 			= 	"JungleTreePlant";
	/// <summary>
	/// The four BucketWith values all start with the plain Bucket value, so a StartsWith("Bucket")
	/// check matches Bucket and all four of these.
	/// </summary>
	public const string BucketWithLava 				= 	"BucketWithLava";
	public const string BucketWithAcid 				= 	"BucketWithAcid";
	public const string BirchPlant 					= 	"BirchPlant";
	public const string JungleGrass 				= 	"JungleGrass";
	public const string BucketWithWater 			= 	"BucketWithWater";
	public const string PalmTreePlant 				= 	"PalmTreePlant";
	public const string BucketWithSwamp 			= 	"BucketWithSwamp";
	public const string Hoe 						= 	"Hoe";
	public const string GoblinPickAxe 				= 	"GoblinPickAxe";
	public const string DiverSuit 					= 	"DiverSuit";
	public const string Chair 						= 	"Chair";
	public const string PoplarTreePlant 			= 	"PoplarTreePlant";
	/// <summary>
	/// Keep the odd spelling exactly as it stands; the value is "Whead".
	/// </summary>
	public const string Whead 						= 	"Whead";
	public const string BaobabTreePlant 			= 	"BaobabTreePlant";
	public const string OakTreePlant 				= 	"OakTreePlant";
	public const string AppleTreePlant 				= 	"AppleTreePlant";
	public const string PineTreePlant 				= 	"PineTreePlant";
	public const string Skull 						= 	"Skull";
	public const string CactusPlant 				= 	"CactusPlant";
	public const string SafeBox 					= 	"SafeBox";

	// 7
	public const string FenceGate 					= 	"FenceGate";
	public const string Stair 						= 	"Stair";
	public const string MagicOrb 					= 	"MagicOrb";
	public const string Door 						= 	"Door";
	public const string TrapDoor 					= 	"TrapDoor";
	public const string Ladder 						= 	"Ladder";
	public const string Fence 						= 	"Fence";

	// 16
	public const string EpicShield 					= 	"EpicShield";
	public const string DragonShield 				= 	"DragonShield";
	public const string Grass3D 					= 	"Grass3D";
	public const string Bucket 						= 	"Bucket";
	public const string Candle 						= 	"Candle";
	public const string SawShield 					= 	"SawShield";
	public const string BoneShield 					= 	"BoneShield";
	public const string HandTorch 					= 	"HandTorch";
	public const string Pickaxe 					= 	"Pickaxe";
	/// <summary>
	/// IronPickAxe and GoblinPickAxe use a capital A, while Pickaxe uses a lowercase one, so
	/// case-sensitive comparisons treat them as different spellings.
	/// </summary>
	public const string IronPickAxe 				= 	"IronPickAxe";
	public const string Axe 						= 	"Axe";
	public const string IronAxe 					= 	"IronAxe";
	public const string Hammer 						= 	"Hammer";
	public const string IronShovel 					= 	"IronShovel";
	public const string IronHammer 					= 	"IronHammer";
	public const string Shovel 						= 	"Shovel";
	
	// 20
	public const string DarkStaff 					= 	"DarkStaff";
	public const string FireStaff 					= 	"FireStaff";
	public const string SpikesStaff 				= 	"SpikesStaff";
	public const string Trident 					= 	"Trident";
	public const string TentacleStaff 				= 	"TentacleStaff";
	public const string LifeStaff 					= 	"LifeStaff";
	public const string Teleport 					= 	"Teleport";
	public const string Rose 						= 	"Rose";
	public const string RoseBush 					= 	"RoseBush";
	public const string Lilia 						= 	"Lilia";

	// 23
	public const string Brush 						= 	"Brush";
	public const string DragonSummoner 				= 	"DragonSummoner";
	public const string SpiderSummoner 				= 	"SpiderSummoner";
	public const string AlienDogSummoner 			= 	"AlienDogSummoner";
	public const string DogSummoner 				= 	"DogSummoner";
	public const string RabbitSummoner 				= 	"RabbitSummoner";
	public const string BoatSummoner 				= 	"BoatSummoner";
	public const string ElevatorSummoner 			= 	"ElevatorSummoner";
	public const string MechSummoner 				= 	"MechSummoner";

	// 28
	public const string Apple 						= 	"Apple";
	public const string Bread 						= 	"Bread";
	public const string Coconut 					= 	"Coconut";
	public const string Heart 						= 	"Heart";
	public const string Meat 						= 	"Meat";
	public const string Soup 						= 	"Soup";
	public const string Ticket 						= 	"Ticket";
	public const string HealthPotion 				= 	"HealthPotion";

	// 30
	public const string ManaPotion 					= 	"ManaPotion";
	public const string DevilBush 					= 	"DevilBush";
	public const string DesertBush 					= 	"DesertBush";

	// 34
	public const string BattleAxe 					= 	"BattleAxe";
    /// <summary>
    /// These three follow the same name-equals-value pattern as their neighbours and differ only in
    /// spacing.
    /// </summary>
    public const string IceAxe = "IceAxe";
    public const string FireAxe = "FireAxe";
    public const string DarkAxe = "DarkAxe";
	public const string SnowmanSummoner 			= 	"SnowmanSummoner";
	public const string ChristmasTree 				= 	"ChristmasTree";
	/// <summary>
	/// The value keeps the spelling "Phenix", which is not the "Phoenix" in PhoenixBow, so a text
	/// search for one spelling misses the other.
	/// </summary>
	public const string PhenixSummoner 				= 	"PhenixSummoner";
	public const string TheBladeOfPunishment 		= 	"TheBladeOfPunishment";
	/// <summary>
	/// The variants are the base value plus an underscore and a lowercase colour word; for example
	/// "TheBladeOfPunishment_purple" starts with "TheBladeOfPunishment", so a prefix test on the
	/// base matches all four.
	/// </summary>
	public const string TheBladeOfPunishment_purple = 	"TheBladeOfPunishment_purple";
	public const string TheBladeOfPunishment_golden = 	"TheBladeOfPunishment_golden";
	public const string TheBladeOfPunishment_orange = 	"TheBladeOfPunishment_orange";
	public const string DragonStatueLava = "DragonStatueLava";
	public const string DragonStatueStone = "DragonStatueStone";
	public const string DragonStatueGolden = "DragonStatueGolden";

	/// <summary>
	/// The half block birch.
	/// </summary>
	public const string HalfBlockBirch = "HalfBlockBirch";
	/// <summary>
	/// Starts the HalfBlock family, which has five materials: Birch, Brick, ClearStone, Rock and
	/// Snow.
	/// </summary>
	public const string HalfBlockBrick = "HalfBlockBrick";
	public const string HalfBlockClearStone = "HalfBlockClearStone";
	public const string HalfBlockRock = "HalfBlockRock";
	public const string HalfBlockSnow = "HalfBlockSnow";

	/// <summary>
	/// Uses the same five material suffixes, in the same order, as the HalfBlock fields above, so
	/// the two families stay in step when a material is added.
	/// </summary>
	public const string TriangularBlockBirch = "TriangularBlockBirch";
	public const string TriangularBlockBrick = "TriangularBlockBrick";
	public const string TriangularBlockClearStone = "TriangularBlockClearStone";
	public const string TriangularBlockRock = "TriangularBlockRock";
	public const string TriangularBlockSnow = "TriangularBlockSnow";

	/// <summary>
	/// The lava dragon summoner.
	/// </summary>
	public const string LavaDragonSummoner =  "LavaDragonSummoner";
	/// <summary>
	/// The trailing digit is part of the value, not an index added by code here.
	/// </summary>
	public const string HistoricalText1 = "HistoricalText1";
	public const string HealingStaff = "HealingStaff";
	public const string IceStaff = "IceStaff";

	// 【家具】
	public const string InferiorBed = "InferiorBed";
	public const string InferiorBench = "InferiorBench";
	public const string InferiorChair = "InferiorChair";
	public const string InferiorTable = "InferiorTable";
	/// <summary>
	/// The numbered furniture values (Wardrobe1, Wardrobe2, Table1 and so on) are separate strings;
	/// nothing in this class builds them from a base plus a number.
	/// </summary>
	public const string InferiorWardrobe1 = "InferiorWardrobe1";
	public const string InferiorWardrobe2 = "InferiorWardrobe2";
	public const string QualityArmchair = "QualityArmchair";
	public const string QualityBed = "QualityBed";
	public const string QualityBench = "QualityBench";
	public const string QualityTable1 = "QualityTable1";
	public const string QualityTable2 = "QualityTable2";
	public const string QualityWardrobe1 = "QualityWardrobe1";
	public const string QualityWardrobe2 = "QualityWardrobe2";
	public const string QualityWardrobe3 = "QualityWardrobe3";

	/// <summary>
	/// Window and door fields for the furniture group; WoodenDoor and GridDoor are distinct from
	/// the earlier Door and TrapDoor values.
	/// </summary>
	public const string DomeWindow = "DomeWindow";
	public const string GridDoor = "GridDoor";
	public const string IronWindow = "IronWindow";
	public const string MuralWindow = "MuralWindow";
	public const string WoodenDoor = "WoodenDoor";

	public const string Candlestick1 = "Candlestick1";
	public const string Candlestick2 = "Candlestick2";
	public const string CeilingLamp = "CeilingLamp";
	public const string StreetLamp = "StreetLamp";
	public const string Lantern = "Lantern";
	/// <summary>
	/// Use the name LampWM exactly as it stands.
	/// </summary>
	public const string LampWM = "LampWM";
}
