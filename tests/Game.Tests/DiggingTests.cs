/*
 * Tests for digging, placing, TNT and block collision in a small room carved into an opened world.
 * Room fills x 0..15, z 6..10, y 60..63 with rock at y 60 and air above, then writes the given
 * blocks over it. Each test builds its components by hand and sends them the input messages
 * (Firing, Pressed, Releasing) or moves that play would produce. Between steps, Modify is called
 * with an empty map before the world is read.
 */
using System.Collections.Generic;
using System.Linq;
using Syravia.MathLib;
using Syravia.Terrain;
using Syravia.Terrain.chunk;
using UnityEngine;
using Xunit;

public class DiggingTests : GameTest
{
    /// <summary>A rock floor at y 60 under three layers of air, x 0..15, z 6..10, with the given blocks.</summary>
    static IWorld Room(params (int x, int y, int z, BlockType type)[] blocks)
    {
        // The world opens with the view at (8.5, 62, 8.5), inside the room.
        IWorld world = MeshingTests.OpenWorld(new Vector3(8.5f, 62f, 8.5f)).world;
        var room = new Dictionary<Vector3i, Block>();
        for (int x = 0; x < 16; x++)
            for (int z = 6; z < 11; z++)
                for (int y = 60; y < 64; y++)
                    room[new Vector3i(x, y, z)] = new Block(y == 60 ? BlockTypes.Rock : BlockTypes.None);
        foreach (var b in blocks)
            room[new Vector3i(b.x, b.y, b.z)] = new Block(b.type);
        MeshingTests.Modify(world, room);
        return world;
    }

    [Fact]
    public void HeldDiggerBreaksTheStoneInFrontDropsItAndAwardsExperience()
    {
        IWorld world = Room((11, 61, 8, BlockTypes.Rock));
        new GameObject("Items").AddComponent<InvDatabase>();
        Experience xp = GameObject.FindWithTag("Player").AddComponent<Experience>();
        var attributes = new GameObject("Attributes") { tag = "Attributes" }.AddComponent<CharacterAttributeList>();
        var speed = attributes.gameObject.AddComponent<CharacterAttributeMin>();
        speed.maxValue = 0.5f;
        attributes[InvStat.Identifier.DigSpeed] = speed;
        var drop = new GameObject("Drop");
        var collector = Make<InventoryCollector>("Inventory", c => c.drops = drop);
        var digger = Make<Digger>("Selector", d =>
        {
            d.gameObject.AddComponent<MeshRenderer>();
            d.terrain = MasterDatabase.instance.terrain;
            d.selectorMaterial = new Material();
            d.digSounds = new AudioClip[0];
            d.particleEffect = new GameObject("Dig particles");
            d.inventoryCollector = collector;
        });

        // The ray starts inside the room and runs along +x, so the first solid face it meets is
        // the stone at x = 11.
        var ray = new Ray { origin = new Vector3(8.5f, 61.5f, 8.5f), direction = Vector3.right };
        // Each frame sends one Firing message and steps 0.1 s. The hold carries over between calls
        // because nothing releases it.
        System.Action<int> hold = frames =>
        {
            for (int i = 0; i < frames; i++)
            {
                digger.SendMessage("Firing", ray);
                Host.Step(0.1f);
            }
            MeshingTests.Modify(world, new Dictionary<Vector3i, Block>());
        };
        // 0.3 s before the selection starts, then stone's strength 6 times the dig speed 0.5
        hold(32);
        // 32 frames is 3.2 s, short of 0.3 + 6 * 0.5 = 3.3 s, so the stone still stands.
        Assert.Equal(BlockTypes.Rock.id, world[11, 61, 8].id);
        // Three more frames reach 3.5 s, and the stone breaks.
        hold(3);
        Assert.Equal(BlockTypes.None.id, world[11, 61, 8].id);
        // The drop spawns at the broken cell's corner coordinates.
        Assert.Equal(new Vector3(11, 61, 8), GameObject.Find("Drop(Clone)").transform.position);
        Assert.Equal(1, xp.curExp);
    }

    [Fact]
    public void TapPlacesTheHeldPlankBeforeTheStoneInReachAndNothingWhenItIsOutOfReach()
    {
        IWorld world = Room((11, 61, 8, BlockTypes.Rock));
        new GameObject("Items").AddComponent<InvDatabase>();
        var hand = Make<InvEquipment>("Inventory", e =>
        {
            e.suitNames = new List<string>(); e.enabledSuits = new List<string>(); e.id = new List<int>(); e.effectItems = new List<InvBaseItem>();
        });
        // The right hand holds a stack of 3 planks.
        hand.rightHand.item = InvDatabase.CreateItem("Plank", 0, 3);
        var collector = hand.gameObject.AddComponent<InventoryCollector>();
        collector.equipment = hand;
        var placer = Make<Placer>("Placer", p => { p.equipment = hand; p.inventoryCollector = collector; });
        // A tap is a press with a ray along +x followed by a release, then one 0.1 s step.
        System.Action<float> tap = x =>
        {
            placer.SendMessage("Pressed", new Ray { origin = new Vector3(x, 61.5f, 8.5f), direction = Vector3.right });
            placer.SendMessage("Releasing");
            Host.Step(0.1f);
            MeshingTests.Modify(world, new Dictionary<Vector3i, Block>());
        };

        // the stone's centre lies 11 away, past the reach of 10
        tap(0.5f);
        Assert.Equal(3, hand.rightHand.item.count);
        // From x 8.5 the stone is 3 away, so the plank goes into the air cell (10, 61, 8) in front
        // of it.
        tap(8.5f);
        Assert.Equal(BlockTypes.Plank.id, world[10, 61, 8].id);
        Assert.Equal(2, hand.rightHand.item.count);
    }

    [Fact]
    public void TntClearsASphereAndItsBedAfterTheFuse()
    {
        IWorld world = Room((5, 61, 8, BlockTypes.TNT), (7, 61, 8, BlockTypes.Bed));
        // The bed is registered with the world as well as placed as a block, so GetBeds can report
        // it.
        world.AddBed(new Bed(new Vector3i(7, 61, 8), "Home"));
        new GameObject("Items").AddComponent<InvDatabase>();
        var selection = new GameObject("Selection");
        selection.AddComponent<MeshRenderer>();
        var tnt = new GameObject("Tnt").AddComponent<Tnt>();
        tnt.transform.position = new Vector3(5, 61, 8);
        tnt.delay = 2;
        tnt.selection = selection;
        tnt.explotions = new GameObject[0];
        tnt.explosionRadius = 2;

        // armed after 3 s, blows 2 s later
        Host.Run(90);
        MeshingTests.Modify(world, new Dictionary<Vector3i, Block>());
        Assert.Equal(BlockTypes.TNT.id, world[5, 61, 8].id);
        Host.Run(20);
        MeshingTests.Modify(world, new Dictionary<Vector3i, Block>());
        // radius 2: cells whose squared offset is below 6 are cleared, so (2, -1, 1) away stays
        Assert.Equal(BlockTypes.None.id, world[5, 61, 8].id);
        Assert.Equal(BlockTypes.None.id, world[5, 60, 8].id);
        Assert.Equal(BlockTypes.None.id, world[7, 61, 8].id);
        // (7, 60, 9) has squared offset 4 + 1 + 1 = 6 and is not below 6, so it stays.
        Assert.Equal(BlockTypes.Rock.id, world[7, 60, 9].id);
        Assert.Empty(world.GetBeds());
    }

    [Fact]
    public void PlayerControllerStepsUpOneBlockAndStopsAtATwoBlockWall()
    {
        // The wall at x 5 is two blocks high. At x 11..12 there is a single-height mound, 3 blocks
        // wide at x 11.
        IWorld world = Room((5, 61, 8, BlockTypes.Rock), (5, 62, 8, BlockTypes.Rock),
            (11, 61, 7, BlockTypes.Rock), (11, 61, 8, BlockTypes.Rock), (11, 61, 9, BlockTypes.Rock), (12, 61, 8, BlockTypes.Rock));
        GameObject player = GameObject.FindWithTag("Player");
        player.transform.position = new Vector3(8.5f, 61.9f, 8.5f);
        player.AddComponent<CharacterController>();
        var controller = player.AddComponent<AABBCharacterController>();
        var touched = new List<string>();
        // Records the names of touched blocks; nothing asserts on them.
        controller.OnTouching += b => touched.Add(b.type.name);

        for (int i = 0; i < 10; i++)
            controller.Move(new Vector3(0.3f, -0.1f, 0));
        // Standing on it lifts the player from 61.9 to 62.9.
        Assert.Equal(62.9f, player.transform.position.y, 3);
        for (int i = 0; i < 30; i++)
            controller.Move(new Vector3(-0.3f, -0.1f, 0));
        // Thirty moves of -0.3 would reach x 2.5. The two-block wall, whose face is at x 6, stops
        // the centre at 6.4, back at floor height 61.9.
        Assert.Equal(new Vector3(6.4f, 61.9f, 8.5f), player.transform.position);
        Assert.True((controller.collisionFlags & CollisionFlags.Sides) != 0);
    }
}
