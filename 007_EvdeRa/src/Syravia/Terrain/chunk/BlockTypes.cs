/*
 * Builds a fixed table of block kinds once, in the static constructor, and serves it through two
 * lookups. Each kind is a BlockType or one of its subclasses, constructed with a name string and a
 * fixed argument list and stored in a static readonly field. The fields are then gathered into the
 * blocks array, whose position order alone decides each kind's numeric id. A final loop writes
 * that position into each instance's id and files the instance in byName under its name field, so
 * GetBlockType and GetByName hand out the same shared instances. The BlockId enum is a separate
 * ordered list whose integer values some entries pass as a model number; it assigns no ids.
 */
using System.Collections.Generic;
using UnityEngine;
using Syravia.MathLib;

namespace Syravia.Terrain.chunk
{
    /// <summary>
    /// A repository for Block Data.  Should only contain getters or unchangeable field data.
    /// </summary>
    public static class BlockTypes
    {
        /// <summary>
        /// These fields are static readonly, so the language lets them be assigned only in the
        /// static constructor below; after it finishes each keeps pointing at the same instance.
        /// How names are grouped or ordered on these declaration lines has no effect on ids:
        /// YellowFlower is declared before BlueFlower here, yet BlueFlower gets id 4 and
        /// YellowFlower id 5 from their places in blocks.
        /// </summary>
        public static readonly BlockType Unknown, None, Sunlit, UnderworldSunlit, Sod, YellowFlower, BlueFlower, RedFlower, JungleFlower, JungleBushGreen, JungleBushLeaves, Dirt, Rock, Sand, Water, Snow;
        public static readonly BlockType Bark, CocoBark;
        public static readonly BlockType Leaves, CocoLeaves, SnowLeaves, PineLeaves, Apple;
        public static readonly BlockType CocoBean, Nest, BirchLeaves, BirchBark, BaobabLeaves, DesertBirdSpawner, OakLeaves, JungleLeaves, PoplarLeaves;
        public static readonly BlockType Gold, GreenFluorite, BlueCrystals, RedCrystals, CrystalBlockBlue, CrystalBlockGreen, CrystalBlockRed, CrystalBlockBlack, CoalOre, Lava, RedLeaves;
        public static readonly BlockType DevilRock, Plank, Bricks, Cactus, TNT, Torch, SulphureOre;
        public static readonly BlockType Glass, Window, Ice;
        public static readonly BlockType AnimalSpawner, MonsterSpawner, DuckSpawner;
        public static readonly BlockType SpiderWeb, YellowCoral, GreenCoral, SeaGrass;
        public static readonly BlockType Swamp, Acid;
        public static readonly BlockType SwampSpawner;
        public static readonly BlockType Bed, Iron, ClearStone, SwampStone, BookShelf, SandStone;
        public static readonly BlockType Unobtainium;
        public static readonly BlockType ForgottenGrass, Cryptonite, Klorium;
        public static readonly BlockType Clouds, SkyLeaves;
        public static readonly BlockType ForgottenLeaves, ForgottenBushes, WoodWindow;
        public static readonly BlockType Pumpkin, PumpkinHead;
        public static readonly BlockType ForgottenStoneOld, ForgottenStone, ForgottenStoneAntique, AntiqueSpawner, AntiqueWindow;
        public static readonly BlockType CraftTable, ClearPlank, Watermelon, BirchPlank, PalmPlank;
        public static readonly BlockType Paraffin, IronBlock, GoldBlock, Generator, Furnace, Cauldron, ColoringBlock, MarbleBlock, Granite, DevilBricks, Carpet, IceBricks, SkullsBlock, Anvil;


        /// <summary>
        /// Most fields declared from here through StreetLamp are built with the shorter constructor
        /// that takes a BlockId value. Candle and Grass3D, declared on this line, use the
        /// plant-style constructor instead.
        /// </summary>
        public static readonly BlockType DoorBlock, Candle, FenceGate, Grass3D, Ladder, Fence, TrapDoor, Skull, ChristmasTree, Stair, Safebox, Table, Chair, ElectricPipe;
        public static readonly BlockType PalmStairs, BirchStairs, StoneStairs, BrickStairs, StoneFence, OldStoneFence, BrickFence, OldStoneStairs, BirchFence, PalmFence, MetalFenceGate;
        public static readonly BlockType DragonStatueLava, DragonStatueStone, DragonStatueGolden;
        public static readonly BlockType HalfBlockBirch, HalfBlockBrick, HalfBlockClearStone, HalfBlockRock, HalfBlockSnow;
        public static readonly BlockType TriangularBlockBirch, TriangularBlockBrick, TriangularBlockClearStone, TriangularBlockRock, TriangularBlockSnow;
        public static readonly BlockType HistoricalText1, AngelGraveyard;
        public static readonly BlockType InferiorBed, InferiorBench, InferiorChair, InferiorTable, InferiorWardrobe1, InferiorWardrobe2;
        public static readonly BlockType QualityArmchair, QualityBed, QualityBench, QualityTable1, QualityTable2, QualityWardrobe1, QualityWardrobe2, QualityWardrobe3;
        public static readonly BlockType DomeWindow, GridDoor, IronWindow, MuralWindow, WoodenDoor;
        public static readonly BlockType Candlestick1, Candlestick2, CeilingLamp, LampWM, Lantern, StreetLamp;

        /// <summary>
        /// These plant fields, like Grass3D and Candle, use the shape that takes the integer 3 and
        /// then two more integers after the two BlockLight values. Wheat is the exception: it is a
        /// CrossBlock that passes two short arrays in place of those two integers.
        /// </summary>
        public static readonly BlockType OakTreePlant, AppleTreePlant, CactusPlant, Wheat, AcaciaPlant, BirchPlant, PalmPlant, PoplarPlant, BaobabPlant, JungleTreePlant, Spruce, Pine;
        public static readonly BlockType JungleBushPlant, JungleGrass, RoseFlower, LiliaFlower, RoseBush, DesertBush, DevilBush;
        

        /// <summary>
        /// Name lookup table, filled by the static constructor's loop with one entry per element of
        /// blocks. It is keyed by each instance's name field, not by its C# field name. This field
        /// initializer runs before the static constructor body, which is why the loop can call Add
        /// on a ready dictionary. The default string comparer is ordinal and case-sensitive, so
        /// "water" and "Water" are different keys.
        /// </summary>
        public static readonly Dictionary<string, BlockType> byName = new Dictionary<string, BlockType>();

        /// <summary>
        /// Ordered names whose integer values start at 0 and rise by one per member, so
        /// (int)BlockId.DoorBlock is 87. Entries built with the shorter constructor pass such a
        /// value as their model number. Inserting a member in the middle shifts the value of every
        /// later member, and with it the model number of any later entry that passes one. Ids
        /// themselves never come from here.
        /// </summary>
        public enum BlockId
        {
            /// <summary>
            /// Value 0. The Unknown field also sits first in blocks, so its id is 0 too.
            /// </summary>
            Unknown,
            None,
            Sunlit,
            Sod,
            BlueFlower,
            YellowFlower,
            RedFlower,
            Dirt,
            Rock,
            Sand,
            Water,
            Snow,
            Gold,
            Bark,
            CocoBark,
            Leaves,
            CocoLeaves,
            GreenFluorite,
            BlueCrystals,
            RedCrystals,
            CrystalBlockBlue,
            CoalOre,
            Lava,
            RedLeaves,
            DevilRock,
            Plank,
            Bricks,
            Cactus,
            TNT,
            Torch,
            SulphureOre,
            Glass,
            AnimalSpawner,
            MonsterSpawner,
            SpiderWeb,
            DuckSpawner,
            Apple,
            CocoBean,
            Nest,
            SnowLeaves,
            YellowCoral,
            GreenCoral,
            SeaGrass,
            BirchLeaves,
            BirchBark,
            BaobabLeaves,
            PineLeaves,
            OakLeaves,
            Swamp,
            Bed,
            SwampSpawner,
            Ice,
            DesertBirdSpawner,
            JungleLeaves,
            JungleBushLeaves,
            JungleBushGreen,
            JungleFlower,
            Iron,
            PoplarLeaves,
            ClearStone,
            SwampStone,
            BookShelf,
            CrystalBlockGreen,
            SandStone,
            Unobtainium,
            ForgottenGrass,
            Cryptonite,
            Klorium,
            Clouds,
            SkyLeaves,
            ForgottenLeaves,
            ForgottenBushes,
            Safebox,
            WoodWindow,
            Pumpkin,
            PumpkinHead,
            ForgottenStoneOld,
            ForgottenStone,
            ForgottenStoneAntique,
            AntiqueSpawner,
            AntiqueWindow,
            CraftTable,
            ClearPlank,
            Watermelon,
            BirchPlank,
            PalmPlank,
            CrystalBlockRed,
            DoorBlock,
            RoseFlower,
            LiliaFlower,
            RoseBush,
            Candle,
            Grass3D,
            Paraffin,
            Ladder,
            Fence,
            TrapDoor,
            Skull,
            Stair,
            FenceGate,
            CrystalBlockBlack,
            Window,
            OakTreePlant,
            AppleTreePlant,
            CactusPlant,
            Wheat,
            AcaciaPlant,
            BirchPlant,
            Acid,
            PalmPlant,
            PoplarPlant,
            BaobabPlant,
            JungleTreePlant,
            Spruce,
            Pine,
            JungleBushPlant,
            IronBlock,
            GoldBlock,
            JungleGrass,
            Table,
            Chair,
            Generator,
            ElectricPipe,
            PalmStairs,
            BirchStairs,
            StoneStairs,
            BrickStairs,
            StoneFence,
            OldStoneFence,
            BrickFence,
            OldStoneStairs,
            BirchFence,
            PalmFence,
            MetalFenceGate,
            DragonStatueLava,
            DragonStatueStone,
            DragonStatueGolden,
            UnderworldSunlit,
            Furnace,
            Cauldron,
            ColoringBlock,
            MarbleBlock,
            Anvil,
            DesertBush,
            DevilBush,
            Granite,
            DevilBricks,
            Carpet,
            IceBricks,
            SkullsBlock,
            ChristmasTree,
            UndiggableRock,
            HalfBlockBirch,
            HalfBlockBrick,
            HalfBlockClearStone,
            HalfBlockRock,
            HalfBlockSnow,
            TriangularBlockBirch,
            TriangularBlockBrick,
            TriangularBlockClearStone,
            TriangularBlockRock,
            TriangularBlockSnow,
            HistoricalText1,
            AngelGraveyard,
            InferiorBed,
            InferiorBench,
            InferiorChair,
            InferiorTable,
            InferiorWardrobe1,
            InferiorWardrobe2,
            QualityArmchair,
            QualityBed,
            QualityBench,
            QualityTable1,
            QualityTable2,
            QualityWardrobe1,
            QualityWardrobe2,
            QualityWardrobe3,
            DomeWindow,
            GridDoor,
            IronWindow,
            MuralWindow,
            WoodenDoor,
            Candlestick1,
            Candlestick2,
            CeilingLamp,
            LampWM,
            Lantern,
            StreetLamp,
        }

        /// <summary>
        /// Declared apart from the other fields, but where a declaration sits does not matter. It
        /// is assigned in the static constructor like the rest, and its id comes from its slot in
        /// blocks: 148, just after ChristmasTree.
        /// </summary>
        public static readonly BlockType UndiggableRock;

        /// <summary>
        /// The id table: element n is the instance whose id the static constructor sets to n, so
        /// GetBlockType(n) can index it directly. readonly fixes only the array reference, not its
        /// slots. Assigning a slot later would make GetBlockType disagree with byName and with the
        /// replaced instance's id.
        /// </summary>
        public static readonly BlockType[] blocks;

        /// <summary>
        /// Runs once, before any static member of BlockTypes is first used. The steps must keep
        /// this order: construct every field, then build blocks from those fields, then stamp ids
        /// and fill byName. Building blocks before a field is assigned would put null in its slot,
        /// and the loop would throw on it. Any exception in here, from a constructor or from Add,
        /// leaves the type unusable, and later accesses throw TypeInitializationException.
        /// </summary>
        static BlockTypes()
        {
            // Unknown uses the long argument order: name, six booleans, a BlockLight, a Surface,
            // six shorts, a second BlockLight, an integer, four floats, a DigSound and two
            // trailing booleans. Only Unknown and the two sun entries pass -1 for all six shorts.
            // It lands at index 0 of blocks, so GetBlockType(0) returns it.
            Unknown = new BlockType("Unknown", true, false, false,false,false,true, 
                        BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)-1, (short)-1, (short)-1, (short)-1, (short)-1,(short)-1,
                        new BlockLight(), 1, 3F,3F,3F,3F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false, false);
            // None is built from the AirBlock subclass with only a name string. It sits at index 1
            // of blocks, so GetBlockType(1) returns it.
            None = new AirBlock("Air");
            // Sunlit and UnderworldSunlit take identical arguments except the name and the second
            // BlockLight: (0, 0, 0, BlockLight.MAX) here against (4, 4, 4, 4) there.
            Sunlit = new BlockType("Sun", false, false, false,false,false,true, 
                        BlockLight.TRANSPARENT, Surface.OPAQUEMAT, (short)-1, (short)-1, (short)-1, (short)-1, (short)-1,(short)-1,
                        new BlockLight(0, 0, 0, BlockLight.MAX), 0, 3F,3F,3F,3F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false, false);

            // Built fourth, but listed in blocks after MetalFenceGate, so its id is 134, not 3.
            // Construction order never decides ids.
            UnderworldSunlit = new BlockType("Underworld Sun", false, false, false,false,false,true, 
                        BlockLight.TRANSPARENT, Surface.OPAQUEMAT, (short)-1, (short)-1, (short)-1, (short)-1, (short)-1,(short)-1,
                        new BlockLight(4, 4, 4, 4), 0,3F,3F,3F,3F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false, false);

            // Sod is a SodBlock given only the name "Grass". ForgottenGrass below uses the same
            // subclass with only a different name string.
            Sod = new SodBlock("Grass");

            // YellowFlower is a plain BlockType using the long argument list. BlueFlower,
            // RedFlower and the flowers beside it are TrColoredBlockType, whose constructor takes
            // one trailing boolean after the DigSound instead of two. YellowFlower also differs
            // from them in its fifth boolean: true here, false there.
            YellowFlower = new BlockType("Yellow Flower", false, false, true, false, true, true, 
                        new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)3, (short)3, (short)3, (short)3, (short)3, (short)3,
                        new BlockLight(), 2, 3F,3F,3F,3F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false, false);

            // Built after YellowFlower but listed before it in blocks, so BlueFlower gets id 4 and
            // YellowFlower id 5.
            BlueFlower = new TrColoredBlockType("Blue Flower", false, false, true, false, false, true,
                        new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)23, (short)23, (short)23, (short)23, (short)23, (short)23,
                        new BlockLight(), 2, 3F,3F,3F,3F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);

            // The six shorts are passed one by one. These flower entries repeat one value six
            // times, here 2, while others vary them: Sand, Bark, Cactus, TNT and Bed make their
            // first one or two positions differ from the rest, and PumpkinHead changes its fifth.
            RedFlower = new TrColoredBlockType("Red Flower", false, false, true, false, false, true, 
                        new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)2,(short)2,(short)2,(short)2,(short)2,(short)2,
                        new BlockLight(), 2, 3F,3F,3F,3F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);

            JungleFlower = new TrColoredBlockType("Jungle Flower", false, false, true, false, false, true, 
                        new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)36,(short)36,(short)36,(short)36,(short)36,(short)36,
                        new BlockLight(), 2, 3F,3F,3F,3F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);

            JungleBushGreen = new TrColoredBlockType("Jungle Bush Green", false, false, true, false, false, true, 
                        new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)35,(short)35,(short)35,(short)35,(short)35,(short)35,
                        new BlockLight(), 2, 3F,3F,3F,3F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);

            // JungleBushLeaves shares the first BlockLight (15, 3, 15, 6) with the flowers, yet it
            // is a ColoredBlockType with Surface.OPAQUEMAT. The light argument and the Surface
            // argument are chosen separately for each entry.
            JungleBushLeaves = new ColoredBlockType("Jungle Bush Leaves", true, false, true, false, false, true, 
                        new BlockLight(15, 3, 15, 6), Surface.OPAQUEMAT, (short)32,(short)32,(short)32,(short)32,(short)32,(short)32,
                        new BlockLight(), 2, 3F,3F,3F,3F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false, false);

            // Dirt, Rock, UndiggableRock and Unknown pass 1 for the integer after the second
            // BlockLight. The two sun entries pass 0, and every other long-form entry passes 2.
            Dirt = new ColoredBlockType("Dirt", true, false, true, false, false, true,
                        BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)8,(short)8,(short)8,(short)8,(short)8,(short)8,
                        new BlockLight(), 1,10F,3F,10F,10F, Syravia.Terrain.chunk.BlockType.DigSound.Dirt, true, false);

            Rock = new ColoredBlockType("Stone", true, false, true, false, false, true,
                        BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)4,(short)4,(short)4,(short)4,(short)4,(short)4,
                        new BlockLight(), 1, 6F,15F,15F,5F, Syravia.Terrain.chunk.BlockType.DigSound.Stone, true, false);

            // Sand's shorts are 3 in the first position and 2 in the remaining five. Its floats
            // 10, 1, 10, 10 put the lowest value second.
            Sand = new ColoredBlockType("Sand", true, false, true, false, false, true,
                        BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)3, (short)2, (short)2,(short)2,(short)2,(short)2,
                        new BlockLight(), 2, 10F,1F,10F,10F, Syravia.Terrain.chunk.BlockType.DigSound.Sand, true, false);

            // Water is a WaterBlock given the lowercase name "water", unlike the capitalised names
            // around it. That spelling matters under the case-sensitive byName comparer.
            Water = new WaterBlock("water");

            // Snow repeats Sand's integer, floats and first trailing boolean. It differs in its
            // shorts (all 7), its DigSound, and a last boolean of true where Sand's is false.
            Snow = new ColoredBlockType("Snow", true, false, true, false, false, true,
                        BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)7,(short)7,(short)7,(short)7,(short)7, (short)7,
                        new BlockLight(), 2, 10F,1F,10F,10F, Syravia.Terrain.chunk.BlockType.DigSound.Snow, true, true);

            // Bark and CocoBark, named "Palm Bark", differ only in the name and the last four
            // shorts: 9 against 14. Both keep 10 in the first two positions.
            Bark = new ColoredBlockType("Bark", true, false, true, false, false, true,
                        BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)10, (short)10, (short)9,(short)9,(short)9,(short)9,
                        new BlockLight(), 2, 10F,10F,3F,10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, true, false);
            CocoBark = new ColoredBlockType("Palm Bark", true, false, true, false, false, true,
                        BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)10, (short)10, (short)14,(short)14,(short)14,(short)14,
                        new BlockLight(), 2, 10F,10F,3F,10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, true, false);
            
            // Leaves and SnowLeaves pass exactly the same arguments except the name, both with all
            // six shorts 0. Nothing in this table separates them beyond that string and their ids,
            // 15 and 39.
            Leaves = new TrColoredBlockType("Leaves", true, false, true, false, false, true,
                        new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)0,(short)0,(short)0,(short)0,(short)0, (short)0,
                        new BlockLight(), 2, 3F,3F,3F,3F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);
            CocoLeaves = new TrColoredBlockType("Palm Leaves", true, false, true, false, false, true,
                        new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)18,(short)18,(short)18,(short)18,(short)18, (short)18,
                        new BlockLight(), 2, 3F,3F,3F,3F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);

            SnowLeaves = new TrColoredBlockType("Snow Leaves", true, false, true, false, false, true,
                        new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)0, (short)0, (short)0, (short)0, (short)0, (short)0,
                        new BlockLight(), 2, 3F,3F,3F,3F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);

            PineLeaves = new TrColoredBlockType("Pine Leaves", true, false, true, false, false, true,
                        new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)17, (short)17, (short)17, (short)17, (short)17, (short)17,
                        new BlockLight(), 2, 3F,3F,3F,3F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);

            // Apple, CocoBean and Nest are plain BlockType rather than a coloured subclass. Apple
            // and Nest pair the (15, 3, 15, 6) light with Surface.TRANSPARENTMAT, while CocoBean
            // uses BlockLight.OPAQUE with Surface.OPAQUEMAT.
            Apple = new BlockType("Apple", true, false, true, false, false, true,
                        new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)4, (short)4, (short)4, (short)4, (short)4, (short)4,
                        new BlockLight(), 2, 5F,5F,5F,5F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false, false);

            CocoBean = new BlockType("Coco Bean", true, false, true, false, false, true,
                        BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)6, (short)6, (short)6, (short)6, (short)6, (short)6,
                        new BlockLight(), 2, 5F,5F,5F,5F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false, false);
                    
            // Nest's fifth boolean is true, as is that of YellowFlower, SpiderWeb and each
            // long-form spawner. The other leaf and fruit entries pass false there.
            Nest = new BlockType("Nest", true, false, true, false, true, true,
                        new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)5, (short)5, (short)5, (short)5, (short)5, (short)5,
                        new BlockLight(), 2, 4F,4F,4F,4F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false, false);


            BirchLeaves = new TrColoredBlockType("Birch Leaves", true, false, true, false, false, true,
                        new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)22,(short)22,(short)22,(short)22,(short)22,(short)22,
                        new BlockLight(), 2, 3F,3F,3F,3F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);

            // Birch Bark matches Bark in every argument except the name and the last four shorts,
            // 11 instead of 9.
            BirchBark = new ColoredBlockType("Birch Bark", true, false, true, false, false, true,
                        BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)10, (short)10, (short)11,(short)11,(short)11,(short)11,
                        new BlockLight(), 2, 10F,10F,3F,10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, true, false);

            BaobabLeaves = new TrColoredBlockType("Baobab Leaves", true, false, true, false, false, true,
                        new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)15, (short)15, (short)15, (short)15, (short)15, (short)15,
                        new BlockLight(), 2, 3F,3F,3F,3F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);

            DesertBirdSpawner = new BlockType("Desert Bird Spawner", true, false, true, false, true, true,
                        new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)33, (short)33, (short)33, (short)33, (short)33, (short)33,
                        new BlockLight(), 2, 3F,3F,3F,3F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false, false);


            OakLeaves = new TrColoredBlockType("Oak Leaves", true, false, true, false, false, true,
                        new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)14, (short)14, (short)14, (short)14, (short)14, (short)14,
                        new BlockLight(), 2, 3F,3F,3F,3F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);

            JungleLeaves = new TrColoredBlockType("Jungle Leaves", true, false, true, false, false, true,
                        new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)34, (short)34, (short)34, (short)34, (short)34, (short)34,
                        new BlockLight(), 2, 3F,3F,3F,3F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);

            PoplarLeaves = new TrColoredBlockType("Poplar Leaves", true, false, true, false, false, true,
                        new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)37, (short)37, (short)37, (short)37, (short)37, (short)37,
                        new BlockLight(), 2, 3F,3F,3F,3F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);

            // Gold Ore is the first entry here whose second BlockLight is not the default new
            // BlockLight(). It passes (15, 15, 0, 0), the same value Torch uses, together with
            // DigSound.Iron as Iron Ore does.
            Gold = new BlockType("Gold Ore", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)5, (short)5, (short)5, (short)5, (short)5, (short)5,
                        new BlockLight(15, 15, 0, 0), 2, 8F, 20F, 20F, 15F, Syravia.Terrain.chunk.BlockType.DigSound.Iron, true, false);


            // The three crystal ores share every number except their shorts and their second
            // BlockLight. That value puts 12 in a different one of the first three positions: (0,
            // 12, 0, 0) here, (0, 0, 12, 0) for BlueCrystals, (12, 0, 0, 0) for RedCrystals.
            GreenFluorite = new BlockType("Green Fluorite", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)13, (short)13, (short)13, (short)13, (short)13, (short)13,
                        new BlockLight(0, 12, 0, 0), 2, 7F, 20F, 20F, 15F, Syravia.Terrain.chunk.BlockType.DigSound.Glass, true, false);

            BlueCrystals = new BlockType("Blue Crystals", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)12, (short)12, (short)12, (short)12, (short)12, (short)12,
                        new BlockLight(0, 0, 12, 0), 2, 7F, 20F, 20F, 15F, Syravia.Terrain.chunk.BlockType.DigSound.Glass, true, false);

            RedCrystals = new BlockType("Red Crystals", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)18, (short)18, (short)18, (short)18, (short)18, (short)18,
                        new BlockLight(12, 0, 0, 0), 2, 7F, 20F, 20F, 15F, Syravia.Terrain.chunk.BlockType.DigSound.Glass, true, false);

            // The blue, green and red crystal blocks swap BlockLight.OPAQUE for a custom first
            // BlockLight and Surface.TRANSPARENTMAT. Each puts 0 in one of the first three
            // positions of that value and 15 in the other three. The 0 sits where the 12 sits in
            // its second value, which is reused from the matching crystal ore: blue here has (15,
            // 15, 0, 15) and (0, 0, 12, 0).
            CrystalBlockBlue = new BlockType("Crystal Block Blue", true, false, true, false, false, true,
                new BlockLight(15, 15, 0, 15), Surface.TRANSPARENTMAT, (short)11, (short)11, (short)11, (short)11, (short)11, (short)11,
                        new BlockLight(0, 0, 12, 0), 2, 10F, 20F, 20F, 5F, Syravia.Terrain.chunk.BlockType.DigSound.Glass, true, false);

            CrystalBlockGreen = new BlockType("Crystal Block Green", true, false, true, false, false, true,
                new BlockLight(15, 0, 15, 15), Surface.TRANSPARENTMAT, (short)10, (short)10, (short)10, (short)10, (short)10, (short)10,
                        new BlockLight(0, 12, 0, 0), 2, 10F, 20F, 20F, 5F, Syravia.Terrain.chunk.BlockType.DigSound.Glass, true, false);

            CrystalBlockRed = new BlockType("Crystal Block Red", true, false, true, false, false, true,
                new BlockLight(0, 15, 15, 15), Surface.TRANSPARENTMAT, (short)12, (short)12, (short)12, (short)12, (short)12, (short)12,
                        new BlockLight(12, 0, 0, 0), 2, 10F, 20F, 20F, 5F, Syravia.Terrain.chunk.BlockType.DigSound.Glass, true, false);

            // CrystalBlockBlack breaks that pattern. Its first BlockLight has 13 in all four
            // positions, and its second is (5, 5, 5, 0), the same second value Iron Ore passes.
            CrystalBlockBlack = new BlockType("Crystal Block Black", true, false, true, false, false, true,
                new BlockLight(13, 13, 13, 13), Surface.TRANSPARENTMAT, (short)42, (short)42, (short)42, (short)42, (short)42, (short)42,
                        new BlockLight(5, 5, 5, 0), 2, 10F, 20F, 20F, 5F, Syravia.Terrain.chunk.BlockType.DigSound.Glass, true, false);

            CoalOre = new BlockType("Coal Ore", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)21, (short)21, (short)21, (short)21, (short)21, (short)21,
                        new BlockLight(12, 0, 12, 0), 2, 6F, 20F, 20F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Stone, true, false);


            // Lava, Swamp and Acid share false, true, false, true as their first four booleans and
            // DigSound.Liquid. Lava and Swamp pass true as the sixth boolean, Acid false. Only
            // Lava has a non-default second BlockLight, (8, 0, 0, 0). Water is not in this group
            // because it uses its own WaterBlock subclass.
            Lava = new BlockType("Lava", false, true, false, true, false, true, new BlockLight(0, 5, 15, 15), Surface.TRANSPARENTMAT, (short)24, (short)24, (short)24, (short)24, (short)24, (short)24, new BlockLight(8, 0, 0, 0), 2, 2F, 2F, 2F, 2F, Syravia.Terrain.chunk.BlockType.DigSound.Liquid,
				false,
				true
			);

            // RedLeaves stands apart from the other TrColoredBlockType leaves. It has a first
            // BlockLight of (8, 7, 6, 15) instead of (15, 3, 15, 6), floats 18, 35, 35, 12 instead
            // of all 3, DigSound.Glass, and true as its single trailing boolean.
            RedLeaves = new TrColoredBlockType("Red Leaves", true, false, true, false, false, true,
                new BlockLight(8, 7, 6, 15), Surface.TRANSPARENTMAT, (short)1, (short)1, (short)1, (short)1, (short)1, (short)1,
                        new BlockLight(), 2, 18F, 35F, 35F, 12F, Syravia.Terrain.chunk.BlockType.DigSound.Glass, true);

            DevilRock = new ColoredBlockType("Devil Rock", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)19, (short)19, (short)19, (short)19, (short)19, (short)19,
                        new BlockLight(), 2, 8F, 22F, 22F, 6F, Syravia.Terrain.chunk.BlockType.DigSound.Stone, true, false);

            // Plank's floats are 14, 14, 4, 14, while ClearPlank, BirchPlank and PalmPlank below
            // all use 8, 8, 3, 8 with the same DigSound.Wood and trailing booleans.
            Plank = new ColoredBlockType("Plank", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)22, (short)22, (short)22,(short)22,(short)22,(short)22,
                        new BlockLight(), 2, 14F, 14F, 4F, 14F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, true, false);

            Bricks = new ColoredBlockType("Bricks", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)23, (short)23, (short)23, (short)23, (short)23, (short)23,
                        new BlockLight(), 2, 10F, 13F, 13F, 4F, Syravia.Terrain.chunk.BlockType.DigSound.Stone, true, false);

            // Cactus is a ColoredBlockType with DigSound.Grass and the trailing pair false, true,
            // the same pair Lava and Acid pass.
            Cactus = new ColoredBlockType("Cactus", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)26, (short)26, (short)24, (short)24, (short)24, (short)24,
                        new BlockLight(), 2, 3F, 3F, 3F, 3F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false, true);

            TNT = new BlockType("TNT", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)28, (short)30, (short)27, (short)27, (short)27, (short)27,
                        new BlockLight(), 2, 3F, 3F, 3F, 3F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false, false);

            // Torch uses GlowColoredBlockType, which takes the same argument list as
            // ColoredBlockType; its second BlockLight is (15, 15, 0, 0). PumpkinHead is the only
            // other entry built with this subclass.
            Torch = new GlowColoredBlockType("Torch", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)29, (short)29, (short)29, (short)29, (short)29, (short)29,
                        new BlockLight(15, 15, 0, 0), 2, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, true, false);

            SulphureOre = new BlockType("Sulphure Ore", true, false,true,false,false,true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)31, (short)31, (short)31, (short)31, (short)31, (short)31,
                        new BlockLight(), 2, 8F, 23F, 23F, 13F, Syravia.Terrain.chunk.BlockType.DigSound.Glass, true, false);

            // The TrColoredBlockType entries that pass BlockLight.TRANSPARENT first are Glass,
            // Window, Ice, IceBricks and SkullsBlock. The rest pass (15, 3, 15, 6),
            // BlockLight.OPAQUE, or RedLeaves' own value.
            Glass = new TrColoredBlockType("Glass", true, false, true, false, false, true,
                BlockLight.TRANSPARENT, Surface.TRANSPARENTMAT, (short)9, (short)9, (short)9, (short)9, (short)9, (short)9,
                        new BlockLight(), 2, 3F, 3F, 3F, 3F, Syravia.Terrain.chunk.BlockType.DigSound.Glass, false);

            Window = new TrColoredBlockType("Window", true, false, true, false, false, true,
                BlockLight.TRANSPARENT, Surface.TRANSPARENTMAT, (short)40, (short)40, (short)40, (short)40, (short)40, (short)40,
                        new BlockLight(), 2, 7F, 7F, 3F, 7F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);

            Ice = new TrColoredBlockType("Ice", true, false, true, false, false, true,
                BlockLight.TRANSPARENT, Surface.TRANSPARENTMAT, (short)20, (short)20, (short)20, (short)20, (short)20, (short)20,
                        new BlockLight(), 2, 4F, 4F, 4F, 4F, Syravia.Terrain.chunk.BlockType.DigSound.Ice, false);
            

            // Animal Spawner and Monster Spawner pass identical arguments except the name and the
            // second BlockLight: (0, 12, 8, 0) against (12, 0, 0, 0). These two, SwampSpawner and
            // AntiqueSpawner all use 50 for each short, while DesertBirdSpawner uses 33.
            AnimalSpawner = new BlockType("Animal Spawner", true, false, true, false, true, true,
                new BlockLight(15, 3, 15, 6), Surface.OPAQUEMAT, (short)50, (short)50, (short)50, (short)50, (short)50, (short)50,
                        new BlockLight(0, 12, 8, 0), 2, 6F, 6F, 6F, 2F, Syravia.Terrain.chunk.BlockType.DigSound.Stone, true, false);
            MonsterSpawner = new BlockType("Monster Spawner", true, false, true, false, true, true,
                new BlockLight(15, 3, 15, 6), Surface.OPAQUEMAT, (short)50, (short)50, (short)50, (short)50, (short)50, (short)50,
                        new BlockLight(12, 0, 0, 0), 2, 6F, 6F, 6F, 2F, Syravia.Terrain.chunk.BlockType.DigSound.Stone, true, false);

            // DuckSpawner uses a much shorter shape from the WaterLiliBlock subclass: a name, the
            // integer 21 and a Surface. Every other property is left to that subclass.
            DuckSpawner = new WaterLiliBlock("Duck Spawner", 21, Surface.TRANSPARENTMAT);

            SpiderWeb = new BlockType("Spider Web", false, false, true, false, true, true,
                new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)7, (short)7, (short)7, (short)7, (short)7, (short)7,
                        new BlockLight(), 2, 2F, 2F, 2F, 2F, Syravia.Terrain.chunk.BlockType.DigSound.Sand, false, false);

            YellowCoral = new ColoredBlockType("Yellow Coral", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)51, (short)51, (short)51, (short)51, (short)51, (short)51,
                        new BlockLight(), 2, 6F, 12F, 12F, 4F, Syravia.Terrain.chunk.BlockType.DigSound.Stone, true, false);

            // GreenCoral differs from YellowCoral above in its first BlockLight,
            // BlockLight.TRANSPARENT instead of BlockLight.OPAQUE. Both keep Surface.OPAQUEMAT,
            // the same floats and DigSound.Stone.
            GreenCoral = new ColoredBlockType("Green Coral", true, false, true, false, false, true,
                BlockLight.TRANSPARENT, Surface.OPAQUEMAT, (short)52, (short)52, (short)52,(short)52,(short)52,(short)52,
                        new BlockLight(), 2, 6F, 12F, 12F, 4F, Syravia.Terrain.chunk.BlockType.DigSound.Stone, true, false);

            // Apart from Lava, Swamp and Acid, SeaGrass is the only entry whose second boolean is
            // true. Its first three booleans are false, true, true.
            SeaGrass = new TrColoredBlockType("Sea Grass", false, true,true,false,false,true,
                new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)8,(short)8,(short)8,(short)8,(short)8, (short)8,
                        new BlockLight(), 2, 2F,2F,2F,2F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);
            
            Swamp = new BlockType("Swamp", false, true, false, true, false, true,
                new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)39, (short)39, (short)39, (short)39,(short)39,(short)39,
                        new BlockLight(), 2, 2F, 2F, 2F, 2F, Syravia.Terrain.chunk.BlockType.DigSound.Liquid, false, false);

            // Acid pairs its (15, 3, 15, 6) first BlockLight with Surface.OPAQUEMAT, where Swamp
            // uses TRANSPARENTMAT. Its last trailing boolean is true, like Lava's.
            Acid = new BlockType("Acid", false, true, false, true, false, false,
               new BlockLight(15, 3, 15, 6), Surface.OPAQUEMAT, (short)20, (short)20, (short)20, (short)20, (short)20, (short)20,
                        new BlockLight(), 2, 2F, 2F, 2F, 2F, Syravia.Terrain.chunk.BlockType.DigSound.Liquid, false, true);
                        
            // SwampSpawner takes DigSound.Liquid although its shorts, all 50, match three of the
            // other spawners. Among long-form entries, only it and Acid pass false as the sixth
            // boolean.
            SwampSpawner = new BlockType("Swamp Spawner", true, false, true, false, true, false,
               BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)50, (short)50, (short)50, (short)50, (short)50, (short)50,
                        new BlockLight(), 2, 5F, 5F, 5F, 5F, Syravia.Terrain.chunk.BlockType.DigSound.Liquid, false, false);
            

            // Bed is a ColoredBlockType with BlockLight.TRANSPARENT but Surface.OPAQUEMAT. Its
            // shorts put 53 and 30 in the first two positions before four 54s.
            Bed = new ColoredBlockType("Bed", true, false, true, false, false, true,
                BlockLight.TRANSPARENT, Surface.OPAQUEMAT, (short)53, (short)30, (short)54, (short)54, (short)54, (short)54,
                        new BlockLight(), 2, 13F, 13F, 3F, 13F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false, false);

            Iron = new BlockType("Iron Ore", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)33, (short)33, (short)33,(short)33,(short)33,(short)33,
                        new BlockLight(5, 5, 5, 0), 2, 7F, 23F, 23F, 13F, Syravia.Terrain.chunk.BlockType.DigSound.Iron, true, false);

            // ClearStone and SwampStone share every argument except the name and the shorts, 34
            // against 35.
            ClearStone = new ColoredBlockType("Clear Stone", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)34, (short)34, (short)34, (short)34, (short)34, (short)34,
                        new BlockLight(), 2, 12F, 22F, 22F, 5F, Syravia.Terrain.chunk.BlockType.DigSound.Stone, true, false);

            SwampStone = new ColoredBlockType("Swamp Stone", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)35, (short)35, (short)35, (short)35, (short)35, (short)35,
                        new BlockLight(), 2, 12F, 22F, 22F, 5F, Syravia.Terrain.chunk.BlockType.DigSound.Stone, true, false);

            BookShelf = new ColoredBlockType("Book Shelf", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)30, (short)30, (short)36, (short)36, (short)36, (short)36,
                        new BlockLight(), 2, 13F, 13F, 3F, 13F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, true, false);

            // Sand Stone uses DigSound.Sand and floats 13, 7, 13, 3, so its lowest value is
            // fourth, where Sand's is second.
            SandStone = new ColoredBlockType("Sand Stone", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)38, (short)38, (short)38, (short)38, (short)38, (short)38,
                        new BlockLight(), 2, 13F, 7F, 13F, 3F, Syravia.Terrain.chunk.BlockType.DigSound.Sand, true, false);

            // Unobtainium, Cryptonite and Klorium are plain BlockType entries with 33 in the
            // middle two floats and a non-default second BlockLight each: (0, 0, 5, 0), (0, 15, 0,
            // 0) and (0, 10, 0, 0).
            Unobtainium = new BlockType("Unobtainium", true, false, true, false, false, true,
               BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)39, (short)39, (short)39, (short)39, (short)39, (short)39, new BlockLight(0, 0, 5, 0), 2, 12F, 33F, 33F, 23F, Syravia.Terrain.chunk.BlockType.DigSound.Iron, true, false);


            // Same SodBlock subclass as Sod, given only the name "Forgotten Grass". It sits at
            // index 65 of blocks.
            ForgottenGrass = new SodBlock("Forgotten Grass");

            Cryptonite = new BlockType("Cryptonite", true, false, true, false, false, true,
               BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)41, (short)41, (short)41, (short)41, (short)41, (short)41, new BlockLight(0, 15, 0, 0), 2, 14F, 33F, 33F, 23F, Syravia.Terrain.chunk.BlockType.DigSound.Glass, true, false);

            Klorium = new BlockType("Klorium", true, false, true, false, false, true,
               BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)40, (short)40, (short)40, (short)40, (short)40, (short)40, new BlockLight(0, 10, 0, 0), 2, 12F, 33F, 33F, 22F, Syravia.Terrain.chunk.BlockType.DigSound.Glass, true, false);

            // Clouds is the only entry in the table that passes DigSound.None.
            Clouds = new TrColoredBlockType("Clouds", false, false, true, false, false, true,
               new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)38,(short)38,(short)38,(short)38,(short)38,(short)38,
                        new BlockLight(), 2, 2F,2F,2F,2F, Syravia.Terrain.chunk.BlockType.DigSound.None, false);

            // SkyLeaves and ForgottenLeaves use plain BlockType with the long form and two
            // trailing booleans, unlike the TrColoredBlockType leaves elsewhere.
            SkyLeaves = new BlockType("Sky Leaves", true, false, true, false, false, true,
               new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)14,(short)14,(short)14,(short)14,(short)14,(short)14,
                        new BlockLight(), 2, 3F,3F,3F,3F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false, false);

            ForgottenLeaves = new BlockType("Forgotten Leaves", true, false, true,false,false,true,
               new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)15,(short)15,(short)15,(short)15,(short)15,(short)15,
                        new BlockLight(), 2, 3F,3F,3F,3F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false, false);

            ForgottenBushes = new TrColoredBlockType("Forgotten Bushes", false, false, true, false,false,true,
               new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)25,(short)25,(short)25,(short)25,(short)25,(short)25,
                        new BlockLight(), 2, 3F,3F,3F,3F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);

            WoodWindow = new TrColoredBlockType("Wood Window", true, false, true, false,false,true,
               new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)28,(short)28,(short)28,(short)28,(short)28,(short)28,
                        new BlockLight(), 2, 8F,8F,2F,8F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);

            // Pumpkin and PumpkinHead share all six shorts except the fifth, 45 against 43. They
            // also differ in class, ColoredBlockType against GlowColoredBlockType, and in
            // PumpkinHead's second BlockLight (6, 6, 3, 3).
            Pumpkin = new ColoredBlockType("Pumpkin", true, false, true, false,false,true, 
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)44, (short)44, (short)45, (short)45, (short)45, (short)45,
                        new BlockLight(), 2, 2F, 2F, 2F, 2F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false, false);

            PumpkinHead = new GlowColoredBlockType("Pumpkin Head", true, false, true, false,false,true, 
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)44, (short)44, (short)45, (short)45, (short)43, (short)45,
                        new BlockLight(6, 6, 3, 3), 2, 2F, 2F, 2F, 2F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false, false);

            ForgottenStoneOld = new ColoredBlockType("Forgotten Stone Old", true, false, true, false,false,true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)46, (short)46, (short)46, (short)46, (short)46, (short)46,
                        new BlockLight(), 2, 10F, 16F, 16F, 5F, Syravia.Terrain.chunk.BlockType.DigSound.Stone, true, false);

            ForgottenStone = new ColoredBlockType("Forgotten Stone", true, false, true, false,false,true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)48, (short)48, (short)48, (short)48, (short)48, (short)48,
                        new BlockLight(), 2, 10F, 16F, 16F, 5F, Syravia.Terrain.chunk.BlockType.DigSound.Stone, true, false);

            ForgottenStoneAntique = new ColoredBlockType("Forgotten Stone Antique", true, false, true, false,false,true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)47, (short)47, (short)47, (short)47, (short)47, (short)47,
                        new BlockLight(), 2, 10F, 16F, 16F, 5F, Syravia.Terrain.chunk.BlockType.DigSound.Stone, true, false);

            AntiqueSpawner = new BlockType("Antique Spawner", true, false, true,false, true, true,
               BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)50, (short)50, (short)50, (short)50, (short)50, (short)50,
                        new BlockLight(), 2, 10F, 16F, 16F, 5F, Syravia.Terrain.chunk.BlockType.DigSound.Stone, true, false);

            AntiqueWindow = new TrColoredBlockType("Antique Window", true, false, true, false,false,true,
               new BlockLight(15, 3, 15, 6), Surface.TRANSPARENTMAT, (short)13, (short)13, (short)13, (short)13, (short)13, (short)13,
                        new BlockLight(), 2, 3F, 3F, 3F, 3F, Syravia.Terrain.chunk.BlockType.DigSound.Iron, false);

            CraftTable = new ColoredBlockType("Craft Table", true, false, true, false,false,true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)55, (short)55, (short)56, (short)56, (short)56, (short)56,
                        new BlockLight(), 2, 5F, 5F, 2F, 5F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, true, false);

            ClearPlank = new ColoredBlockType("Clear Plank", true, false, true, false,false,true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)58, (short)58, (short)58, (short)58, (short)58, (short)58,
                        new BlockLight(), 2, 8F, 8F, 3F, 8F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, true, false);

            Watermelon = new ColoredBlockType("Watermelon", true, false, true, false,false,true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)60, (short)60, (short)59, (short)59, (short)59, (short)59,
                        new BlockLight(), 2, 2F, 2F, 2F, 2F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false, false);

            BirchPlank = new ColoredBlockType("Birch Plank", true, false, true, false,false,true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)61,(short)61,(short)61,(short)61,(short)61,(short)61,
                        new BlockLight(), 2, 8F, 8F, 3F, 8F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, true, false);

            PalmPlank = new ColoredBlockType("Palm Plank", true, false, true, false,false,true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)62, (short)62, (short)62, (short)62, (short)62, (short)62,
                        new BlockLight(), 2, 8F, 8F, 3F, 8F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, true, false);

            // Paraffin pairs BlockLight.OPAQUE with Surface.TRANSPARENTMAT. Granite, DevilBricks
            // and Carpet below do the same through TrColoredBlockType, so an opaque light value
            // does not imply an opaque Surface.
            Paraffin = new BlockType("Paraffin", true, false, true, false,false,true,
                BlockLight.OPAQUE, Surface.TRANSPARENTMAT, (short)43, (short)43, (short)43, (short)43, (short)43, (short)43,
                        new BlockLight(), 2, 3F, 3F, 3F, 3F, Syravia.Terrain.chunk.BlockType.DigSound.Dirt, false, false);

            // IronBlock and GoldBlock pass the default second BlockLight, unlike the Iron Ore and
            // Gold Ore entries, which pass non-default values. All four use DigSound.Iron.
            IronBlock = new ColoredBlockType("Iron Block", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)15, (short)15, (short)15, (short)15, (short)15, (short)15,
                        new BlockLight(), 2, 10F, 23F, 23F, 5F, Syravia.Terrain.chunk.BlockType.DigSound.Iron, true, false);

            GoldBlock = new ColoredBlockType("Gold Block", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)37, (short)37, (short)37, (short)37, (short)37, (short)37,
                        new BlockLight(), 2, 15F, 33F, 33F, 7F, Syravia.Terrain.chunk.BlockType.DigSound.Iron, true, false);

            // Generator, Furnace and Cauldron share the floats 10, 23, 23, 3 and the trailing pair
            // false, false. Furnace and Cauldron also share 49 in their first two shorts.
            Generator = new ColoredBlockType("Generator", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)63, (short)63, (short)63, (short)63, (short)63, (short)63,
                        new BlockLight(), 2, 10F, 23F, 23F, 3F, Syravia.Terrain.chunk.BlockType.DigSound.Iron, false, false);

            Furnace = new ColoredBlockType("Furnace", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)49, (short)49, (short)17, (short)17, (short)17, (short)17,
                        new BlockLight(), 2, 10F, 23F, 23F, 3F, Syravia.Terrain.chunk.BlockType.DigSound.Stone, false, false);

            Cauldron = new ColoredBlockType("Cauldron", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)49, (short)49, (short)25, (short)25, (short)25, (short)25,
                        new BlockLight(), 2, 10F, 23F, 23F, 3F, Syravia.Terrain.chunk.BlockType.DigSound.Stone, false, false);

            ColoringBlock = new ColoredBlockType("Coloring Block", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)42, (short)30, (short)30, (short)30, (short)30, (short)30,
                        new BlockLight(), 2, 7F, 7F, 2F, 7F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false, false);

            MarbleBlock = new ColoredBlockType("Marble Block", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)16, (short)16, (short)16, (short)16, (short)16, (short)16,
                        new BlockLight(), 2, 13F, 25F, 17F, 7F, Syravia.Terrain.chunk.BlockType.DigSound.Stone, true, false);

            // Granite has the largest first float in the table, 23, with 35, 27, 17 after it.
            Granite = new TrColoredBlockType("Granite", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.TRANSPARENTMAT, (short)26, (short)26, (short)26, (short)26, (short)26, (short)26,
                        new BlockLight(), 2, 23F, 35F, 27F, 17F, Syravia.Terrain.chunk.BlockType.DigSound.Stone, true);

            DevilBricks = new TrColoredBlockType("Devil Bricks", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.TRANSPARENTMAT, (short)32, (short)32, (short)32, (short)32, (short)32, (short)32,
                        new BlockLight(), 2, 10F, 13F, 13F, 4F, Syravia.Terrain.chunk.BlockType.DigSound.Stone, true);

            Carpet = new TrColoredBlockType("Carpet", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.TRANSPARENTMAT, (short)27, (short)27, (short)27, (short)27, (short)27, (short)27,
                        new BlockLight(), 2, 3F, 3F, 3F, 3F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, true);

            // IceBricks keeps Ice's BlockLight.TRANSPARENT, Surface.TRANSPARENTMAT and
            // DigSound.Ice. It takes the Bricks floats 10, 13, 13, 4 and a trailing true.
            IceBricks = new TrColoredBlockType("Ice Bricks", true, false, true, false, false, true,
                BlockLight.TRANSPARENT, Surface.TRANSPARENTMAT, (short)16, (short)16, (short)16, (short)16, (short)16, (short)16,
                        new BlockLight(), 2, 10F, 13F, 13F, 4F, Syravia.Terrain.chunk.BlockType.DigSound.Ice, true);

            SkullsBlock = new TrColoredBlockType("Skulls Block", true, false, true, false, false, true,
                BlockLight.TRANSPARENT, Surface.TRANSPARENTMAT, (short)6, (short)6, (short)6, (short)6, (short)6, (short)6,
                        new BlockLight(), 2, 5F, 5F, 5F, 3F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);

            // Anvil is the last entry built with the long argument list. Everything after it uses
            // the BlockId or plant shapes, except UndiggableRock at the end.
            Anvil = new ColoredBlockType("Anvil", true, false, true, false, false, true,
                BlockLight.OPAQUE, Surface.OPAQUEMAT, (short)57, (short)57, (short)57, (short)57, (short)57, (short)57,
                        new BlockLight(), 2, 13F, 27F, 22F, 7F, Syravia.Terrain.chunk.BlockType.DigSound.Iron, false, false);

            // This entry and the others below that pass a BlockId use a shorter constructor. It
            // has no six-number list; the BlockId value is the model number. Its place in blocks
            // still decides the id assigned below.
            DoorBlock = new BlockType("Wood Door", (int)BlockId.DoorBlock, false, false, true,false,false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 13F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood);

            // Candle passes no BlockId. It is a GlowBlockType in the plant-style shape, with the
            // integers 3, 47, 47 after its two BlockLight values, the second being (15, 15, 0, 0).
            Candle = new GlowBlockType("Candle", false, false, true,false, false,
            BlockLight.TRANSPARENT, new BlockLight(15, 15, 0, 0), 3, 47, 47, 2F, 2F, 2F, 2F, Syravia.Terrain.chunk.BlockType.DigSound.Wood);

            FenceGate = new BlockType("Fence Gate", (int)BlockId.FenceGate, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 13F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood);
            
            // Grass3D uses the plant-style shape with 3, 55, 55. Its floats 4, 1, 4, 10 differ
            // from the plants' all-1 floats.
            Grass3D = new BlockType("Grass 3D", false, false, true, false, false,
            BlockLight.TRANSPARENT, BlockLight.DARK, 3, 55, 55, 4F, 1F, 4F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Grass);

            Ladder = new BlockType("Ladder", (int)BlockId.Ladder, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood);

            // Fence passes an extra trailing true, as do StoneFence, OldStoneFence, BrickFence,
            // BirchFence and PalmFence. FenceGate and MetalFenceGate leave it out, while the
            // furniture and lamp entries further down pass false explicitly.
            Fence = new BlockType("Fence", (int)BlockId.Fence, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, true);

            TrapDoor = new BlockType("TrapDoor", (int)BlockId.TrapDoor, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood);
            
            // Skull and Safebox are the only BlockId-shape entries whose first boolean is true;
            // all others built this way pass false there.
            Skull = new BlockType("Skull", (int)BlockId.Skull, true, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 2F, 2F, 2F, 2F, Syravia.Terrain.chunk.BlockType.DigSound.Stone);

            ChristmasTree = new BlockType("Christmas Tree", (int)BlockId.ChristmasTree, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood);

            Stair = new BlockType("Stair", (int)BlockId.Stair, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood);

            // Safebox is built among the BlockId entries, yet both its enum value and its slot in
            // blocks are 72.
            Safebox = new BlockType("Safebox", (int)BlockId.Safebox, true, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 8F, 13F, 4F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood);

            Table = new BlockType("Table", (int)BlockId.Table, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood);

            Chair = new BlockType("Chair", (int)BlockId.Chair, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood);

            ElectricPipe = new BlockType("Electric Pipe", (int)BlockId.ElectricPipe, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 3F, 5F, 3F, 3F, Syravia.Terrain.chunk.BlockType.DigSound.Iron);

            // The stair and fence entries use two sets of floats. Wood ones pass 10, 10, 3, 10
            // with DigSound.Wood; stone and brick ones pass 6, 13, 13, 3 with DigSound.Stone.
            // MetalFenceGate keeps the stone floats but uses DigSound.Iron.
            PalmStairs = new BlockType("Palm Stairs", (int)BlockId.PalmStairs, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood);

            BirchStairs = new BlockType("Birch Stairs", (int)BlockId.BirchStairs, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood);

            StoneStairs = new BlockType("Stone Stairs", (int)BlockId.StoneStairs, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 6F, 13F, 13F, 3F, Syravia.Terrain.chunk.BlockType.DigSound.Stone);

            BrickStairs = new BlockType("Brick Stairs", (int)BlockId.BrickStairs, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 6F, 13F, 13F, 3F, Syravia.Terrain.chunk.BlockType.DigSound.Stone);

            StoneFence = new BlockType("Stone Fence", (int)BlockId.StoneFence, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 6F, 13F, 13F, 3F, Syravia.Terrain.chunk.BlockType.DigSound.Stone, true);

            OldStoneFence = new BlockType("Old Stone Fence", (int)BlockId.OldStoneFence, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 6F, 13F, 13F, 3F, Syravia.Terrain.chunk.BlockType.DigSound.Stone, true);

            BrickFence = new BlockType("Brick Fence", (int)BlockId.BrickFence, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 6F, 13F, 13F, 3F, Syravia.Terrain.chunk.BlockType.DigSound.Stone, true);

            OldStoneStairs = new BlockType("Old Stone Stairs", (int)BlockId.OldStoneStairs, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 6F, 13F, 13F, 3F, Syravia.Terrain.chunk.BlockType.DigSound.Stone);

            BirchFence = new BlockType("Birch Fence", (int)BlockId.BirchFence, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, true);

            PalmFence = new BlockType("Palm Fence", (int)BlockId.PalmFence, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, true);

            MetalFenceGate = new BlockType("Metal Fence Gate", (int)BlockId.MetalFenceGate, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 6F, 13F, 13F, 3F, Syravia.Terrain.chunk.BlockType.DigSound.Iron);

            // DragonStatueLava's fifth boolean is true. Besides the name and BlockId, that is its
            // only difference from DragonStatueStone and DragonStatueGolden.
            DragonStatueLava = new BlockType("Dragon Statue Lava", (int)BlockId.DragonStatueLava, false, false, true, false, true,
                BlockLight.TRANSPARENT, BlockLight.DARK, 6F, 13F, 13F, 3F, Syravia.Terrain.chunk.BlockType.DigSound.Stone);

            DragonStatueStone = new BlockType("Dragon Statue Stone", (int)BlockId.DragonStatueStone, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 6F, 13F, 13F, 3F, Syravia.Terrain.chunk.BlockType.DigSound.Stone);

            DragonStatueGolden = new BlockType("Dragon Statue Golden", (int)BlockId.DragonStatueGolden, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 6F, 13F, 13F, 3F, Syravia.Terrain.chunk.BlockType.DigSound.Stone);

            // Among the half blocks, only HalfBlockBrick takes the floats 6, 13, 13, 3 and
            // DigSound.Stone. The Birch, ClearStone, Rock and Snow ones take 10, 10, 3, 10 and
            // DigSound.Wood. The triangular set below splits the same way.
            HalfBlockBirch = new BlockType("Half Block Birch", (int)BlockId.HalfBlockBirch, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood);

            HalfBlockBrick = new BlockType("Half Block Brick", (int)BlockId.HalfBlockBrick, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 6F, 13F, 13F, 3F, Syravia.Terrain.chunk.BlockType.DigSound.Stone);

            HalfBlockClearStone = new BlockType("Half Block ClearStone", (int)BlockId.HalfBlockClearStone, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood);

            HalfBlockRock = new BlockType("Half Block Rock", (int)BlockId.HalfBlockRock, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood);

            HalfBlockSnow = new BlockType("Half Block Snow", (int)BlockId.HalfBlockSnow, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood);

            TriangularBlockBirch = new BlockType("Triangular Block Birch", (int)BlockId.TriangularBlockBirch, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood);

            TriangularBlockBrick = new BlockType("Triangular Block Brick", (int)BlockId.TriangularBlockBrick, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 6F, 13F, 13F, 3F, Syravia.Terrain.chunk.BlockType.DigSound.Stone);

            TriangularBlockClearStone = new BlockType("Triangular Block ClearStone", (int)BlockId.TriangularBlockClearStone, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood);

            TriangularBlockRock = new BlockType("Triangular Block Rock", (int)BlockId.TriangularBlockRock, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood);

            TriangularBlockSnow = new BlockType("Triangular Block Snow", (int)BlockId.TriangularBlockSnow, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood);

            // This entry's name string and AngelGraveyard's both end in " OnceSpawner". If name
            // holds that string, a byName lookup must include the suffix, for example "Angel
            // Graveyard OnceSpawner".
            HistoricalText1 = new BlockType("Historical Text1 OnceSpawner", (int)BlockId.HistoricalText1, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood);

            AngelGraveyard = new BlockType("Angel Graveyard OnceSpawner", (int)BlockId.AngelGraveyard, false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood);


            // The inferior furniture passes a custom first BlockLight (15, 15, 15, 13), where the
            // quality furniture below passes BlockLight.TRANSPARENT. Every entry from here through
            // StreetLamp spells out the trailing false.
            InferiorBed = new BlockType("Inferior Bed", (int)BlockId.InferiorBed,false,false,true,false,false,
                new BlockLight(15,15,15,13), BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);
            InferiorBench = new BlockType("Inferior Bench", (int)BlockId.InferiorBench,false,false,true,false,false,
                new BlockLight(15,15,15,13), BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);
            InferiorChair = new BlockType("Inferior Chair", (int)BlockId.InferiorChair,false,false,true,false,false,
                new BlockLight(15,15,15,13), BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);
            InferiorTable = new BlockType("Inferior Table", (int)BlockId.InferiorTable,false,false,true,false,false,
                new BlockLight(15,15,15,13), BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);
            InferiorWardrobe1 = new BlockType("Inferior Wardrobe1", (int)BlockId.InferiorWardrobe1,false,false,true,false,false,
                new BlockLight(15,15,15,13), BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);
            InferiorWardrobe2 = new BlockType("Inferior Wardrobe2", (int)BlockId.InferiorWardrobe2,false,false,true,false,false,
                new BlockLight(15,15,15,13), BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);

            QualityArmchair = new BlockType("Quality Armchair", (int)BlockId.QualityArmchair,false,false,true,false,false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);
            QualityBed = new BlockType("Quality Bed", (int)BlockId.QualityBed,false,false,true,false,false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);
            QualityBench = new BlockType("Quality Bench", (int)BlockId.QualityBench,false,false,true,false,false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);
            QualityTable1 = new BlockType("Quality Table1", (int)BlockId.QualityTable1,false,false,true,false,false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);
            QualityTable2 = new BlockType("Quality Table2", (int)BlockId.QualityTable2,false,false,true,false,false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);
            QualityWardrobe1 = new BlockType("Quality Wardrobe1", (int)BlockId.QualityWardrobe1,false,false,true,false,false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);
            QualityWardrobe2 = new BlockType("Quality Wardrobe2", (int)BlockId.QualityWardrobe2,false,false,true,false,false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);
            QualityWardrobe3 = new BlockType("Quality Wardrobe3", (int)BlockId.QualityWardrobe3,false,false,true,false,false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);

            DomeWindow = new BlockType("Dome Window", (int)BlockId.DomeWindow,false,false,true,false,false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);
            GridDoor = new BlockType("Grid Door", (int)BlockId.GridDoor,false,false,true,false,false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);
            IronWindow = new BlockType("Iron Window", (int)BlockId.IronWindow,false,false,true,false,false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);
            MuralWindow = new BlockType("Mural Window", (int)BlockId.MuralWindow,false,false,true,false,false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);
            WoodenDoor = new BlockType("Wooden Door", (int)BlockId.WoodenDoor,false,false,true,false,false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);

            // The lamp entries are the only BlockId-shape entries with a second BlockLight other
            // than BlockLight.DARK. Both candlesticks and CeilingLamp pass (15, 15, 15, 0);
            // LampWM, Lantern and StreetLamp pass (15, 15, 0, 0).
            Candlestick1 = new BlockType("Candlestick1", (int)BlockId.Candlestick1, false, false, true,false,false,
                BlockLight.TRANSPARENT, new BlockLight(15, 15, 15, 0), 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);
            Candlestick2 = new BlockType("Candlestick2", (int)BlockId.Candlestick2, false, false, true,false,false,
                BlockLight.TRANSPARENT, new BlockLight(15, 15, 15, 0), 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);
            CeilingLamp = new BlockType("Ceiling Lamp", (int)BlockId.CeilingLamp, false, false, true,false,false,
                BlockLight.TRANSPARENT, new BlockLight(15, 15, 15, 0), 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);
            LampWM = new BlockType("LampWM", (int)BlockId.LampWM, false, false, true,false,false,
                BlockLight.TRANSPARENT, new BlockLight(15, 15, 0, 0), 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);
            Lantern = new BlockType("Lantern", (int)BlockId.Lantern, false, false, true,false,false,
                BlockLight.TRANSPARENT, new BlockLight(15, 15, 0, 0), 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);
            StreetLamp = new BlockType("Street Lamp", (int)BlockId.StreetLamp, false, false, true,false,false,
                BlockLight.TRANSPARENT, new BlockLight(15, 15, 0, 0), 10F, 10F, 3F, 10F, Syravia.Terrain.chunk.BlockType.DigSound.Wood, false);


            // Plant-style shape: name, five booleans, two BlockLight values, then 3 and two equal
            // integers (54, 54 here), four floats, a DigSound and a trailing false. Each plant
            // below repeats one integer twice, ranging from 29 to 63, and uses 1 for every float.
            OakTreePlant = new BlockType("Oak Tree Plant", false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 3, 54, 54, 1F, 1F, 1F, 1F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);
            AppleTreePlant = new BlockType("Apple Tree Plant", false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 3, 53, 53, 1F, 1F, 1F, 1F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);
            CactusPlant = new BlockType("Cactus Plant", false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 3, 52, 52, 1F, 1F, 1F, 1F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);
            // Wheat is a CrossBlock. In place of the two equal integers it passes two four-element
            // short arrays, each 48, 49, 50, 51. Its third boolean is false where every other
            // plant passes true, and its floats are all 5.
            Wheat = new CrossBlock("Wheat", false, false, false, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 3, new short[] { 48, 49, 50, 51 },
                new short[] { 48, 49, 50, 51 }, 5F, 5F, 5F, 5F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);
            AcaciaPlant  = new BlockType("Acacia Plant", false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 3, 56, 56, 1F, 1F, 1F, 1F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);
            BirchPlant  = new BlockType("Birch Plant", false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 3, 57, 57, 1F, 1F, 1F, 1F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);
            PalmPlant  = new BlockType("Palm Plant", false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 3, 58, 58, 1F, 1F, 1F, 1F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);
            PoplarPlant  = new BlockType("Poplar Plant", false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 3, 59, 59, 1F, 1F, 1F, 1F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);
            BaobabPlant  = new BlockType("Baobab Plant", false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 3, 60, 60, 1F, 1F, 1F, 1F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);
            JungleTreePlant  = new BlockType("Jungle Tree Plant", false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 3, 61, 61, 1F, 1F, 1F, 1F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);
            Spruce = new BlockType("Spruce Plant", false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 3, 62, 62, 1F, 1F, 1F, 1F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);
            Pine = new BlockType("Pine Plant", false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 3, 63, 63, 1F, 1F, 1F, 1F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);
            JungleBushPlant = new BlockType("Jungle Bush Plant", false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 3, 45, 45, 1F, 1F, 1F, 1F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);
            JungleGrass = new BlockType("Jungle Grass", false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 3, 46, 46, 1F, 1F, 1F, 1F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);
            RoseFlower = new BlockType("Rose Flower", false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 3, 31, 31, 1F, 1F, 1F, 1F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);
            LiliaFlower = new BlockType("Lilia Flower", false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 3, 29, 29, 1F, 1F, 1F, 1F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);
            RoseBush = new BlockType("Rose Bush", false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 3, 30, 30, 1F, 1F, 1F, 1F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);
            DesertBush = new BlockType("Desert Bush", false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 3, 44, 44, 1F, 1F, 1F, 1F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);
            DevilBush = new BlockType("Devil Bush", false, false, true, false, false,
                BlockLight.TRANSPARENT, BlockLight.DARK, 3, 41, 41, 1F, 1F, 1F, 1F, Syravia.Terrain.chunk.BlockType.DigSound.Grass, false);

            // Built like Rock, with the same class, shorts, integer 1, floats 6, 15, 15, 5,
            // DigSound.Stone and trailing booleans. It differs only in its name and its third
            // boolean, false here and true for Rock. Among long-form entries, only Unknown and the
            // two sun entries also pass false there.
            UndiggableRock = new ColoredBlockType("UndiggableRock", true, false, false, false,false,true,
                        BlockLight.OPAQUE, Surface.OPAQUEMAT, (short) 4, (short) 4, (short) 4, (short) 4, (short) 4, (short) 4,
                        new BlockLight(), 1, 6F, 15F, 15F, 5F, Syravia.Terrain.chunk.BlockType.DigSound.Stone, true, false);

            // Position in this array is the id. Every element must be a field already assigned
            // above, or the loop below meets null. Appending at the end keeps existing ids, but
            // inserting or reordering shifts every later id. Placing a new kind before Dirt would
            // move Dirt from 7 to 8 and Rock from 8 to 9. The array holds 189 entries, ids 0 to
            // 188.
            blocks = new BlockType[] {
                Unknown,
                None,
                Sunlit,
                Sod,
                BlueFlower,
                YellowFlower,
                RedFlower,
                Dirt,
                Rock,
                Sand,
                Water,
                Snow,
                Gold,
                Bark,
                CocoBark,
                Leaves,
                CocoLeaves,
                GreenFluorite,
                BlueCrystals,
                RedCrystals,
                CrystalBlockBlue,
                CoalOre,
                Lava,
                RedLeaves,
                DevilRock,
                Plank,
                Bricks,
                Cactus,
                TNT,
                Torch,
                SulphureOre,
                Glass,
                AnimalSpawner,
                MonsterSpawner,
                SpiderWeb,
                DuckSpawner,
                Apple,
                CocoBean,
                Nest,
                SnowLeaves,
                YellowCoral,
                GreenCoral,
                SeaGrass,
                BirchLeaves,
                BirchBark,
                BaobabLeaves,
                PineLeaves,
                OakLeaves,
                Swamp,
                Bed,
                SwampSpawner,
                Ice,
                DesertBirdSpawner,
                JungleLeaves,
                JungleBushLeaves,
                JungleBushGreen,
                JungleFlower,
                Iron,
                PoplarLeaves,
                ClearStone,
                SwampStone,
                BookShelf,
                CrystalBlockGreen,
                SandStone,
                Unobtainium,
                ForgottenGrass,
                Cryptonite,
                Klorium,
                Clouds,
                SkyLeaves,
                ForgottenLeaves,
                ForgottenBushes,
                Safebox,
                WoodWindow,
                Pumpkin,
                PumpkinHead,
                ForgottenStoneOld,
                ForgottenStone,
                ForgottenStoneAntique,
                AntiqueSpawner,
                AntiqueWindow,
                CraftTable,
                ClearPlank,
                Watermelon,
                BirchPlank,
                PalmPlank,
                CrystalBlockRed,
                DoorBlock,
                RoseFlower,
                LiliaFlower,
                RoseBush,
                Candle,
                Grass3D,
                Paraffin,
                Ladder,
                Fence,
                TrapDoor,
                Skull,
                Stair,
                FenceGate,
                CrystalBlockBlack,
                Window,
                OakTreePlant,
                AppleTreePlant,
                CactusPlant,
                Wheat,
                AcaciaPlant,
                BirchPlant,
                Acid,
                PalmPlant,
                PoplarPlant,
                BaobabPlant,
                JungleTreePlant,
                Spruce,
                Pine,
                JungleBushPlant,
                IronBlock,
                GoldBlock,
                JungleGrass,
                Table, Chair, Generator, ElectricPipe,
                PalmStairs, BirchStairs, StoneStairs, BrickStairs, StoneFence, OldStoneFence, BrickFence, OldStoneStairs, BirchFence, PalmFence, MetalFenceGate,
                UnderworldSunlit,
                Furnace,
                Cauldron,
                ColoringBlock,
                MarbleBlock,
                Anvil,
                DesertBush, DevilBush,
                Granite, DevilBricks, Carpet, IceBricks, SkullsBlock,
                ChristmasTree, 
                UndiggableRock,
                DragonStatueLava, DragonStatueStone, DragonStatueGolden,
                HalfBlockBirch, HalfBlockBrick, HalfBlockClearStone, HalfBlockRock, HalfBlockSnow,
                TriangularBlockBirch, TriangularBlockBrick, TriangularBlockClearStone, TriangularBlockRock, TriangularBlockSnow,
                HistoricalText1, AngelGraveyard,
                InferiorBed, InferiorBench, InferiorChair, InferiorTable, InferiorWardrobe1, InferiorWardrobe2,
                QualityArmchair, QualityBed, QualityBench, QualityTable1, QualityTable2, QualityWardrobe1, QualityWardrobe2, QualityWardrobe3,
                DomeWindow, GridDoor, IronWindow, MuralWindow, WoodenDoor,
                Candlestick1, Candlestick2, CeilingLamp, LampWM, Lantern, StreetLamp,
            };

            // Id counter starting at 0. It is a byte, so ids stay distinct only while blocks has
            // at most 256 entries. In an unchecked context a 257th entry would wrap back to 0, the
            // same id as Unknown.
            byte i = 0;
            // Walks blocks in index order, so the nth element visited is blocks[n].
            foreach (BlockType blockType in blocks)
            {
                // Post-increment stores the old value, so Unknown gets 0, None gets 1, and
                // StreetLamp, the last entry, gets 188. Afterwards blocks[b.id] is b for every
                // element.
                blockType.id = i++;
                // Dictionary.Add throws ArgumentException when two entries share a name, and
                // ArgumentNullException on a null name. Either aborts the static constructor, so
                // every name in blocks must be distinct and non-null.
                byName.Add(blockType.name, blockType);
            }
        }

        /// <summary>
        /// Returns the shared instance registered under this exact name. The default comparer makes
        /// the match ordinal and case-sensitive.
        /// </summary>
        public static BlockType GetByName(string name)
        {
            // The indexer throws KeyNotFoundException for a name that is not present and
            // ArgumentNullException for null; it never returns null. A caller whose name may be
            // absent can use byName.TryGetValue instead.
            return byName[name];
        }

        /// <summary>
        /// Inverse of the id loop: GetBlockType(b.id) returns b. For example, GetBlockType(8)
        /// returns Rock and GetBlockType(22) returns Lava.
        /// </summary>
        public static BlockType GetBlockType(byte id)
        {
            // Ids 189 to 255 are valid bytes but lie past the end of blocks, so this access throws
            // IndexOutOfRangeException for them. There is no fallback to Unknown.
            return blocks[id];
        }

        public static void Register(BlockType blockType)
        {
        }
    }

}
