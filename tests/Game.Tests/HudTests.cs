/*
 * Tests HUD components in a scene built by hand. The constructor saves two beds into an in-memory
 * persistence before it creates the TerrainLoader, so the loader's world starts with them. It then
 * wires the radar and the bed locator to the player, loader, inventory and UI objects whose fields
 * they read. Each test runs the host for some frames and checks the radar mesh, the bed rename
 * flow or the quest arrow's rotation.
 */
using Syravia.MathLib;
using Syravia.Terrain;
using Syravia.Terrain.chunk;
using UnityEngine;
using Xunit;

public class HudTests : GameTest
{
    IWorld world;
    BedLocator locator;
    Radar radar;

    /// <summary>A player with a radar and a bed locator in a world with two beds.</summary>
    public HudTests()
    {
        // The persistence has to be set and filled before the TerrainLoader is added, or the world
        // would not see these beds.
        TerrainLoader.GlobalPersistence = new MemoryWorldPersistence("hud");
        TerrainLoader.GlobalPersistence.Save(new System.Collections.Generic.List<Bed> { new Bed(new Vector3i(5, 1, 0), "Home"), new Bed(new Vector3i(0, 1, 5), "Cave") });
        var player = new GameObject("Player") { tag = "Player" };
        var loader = new GameObject("Terrain").AddComponent<TerrainLoader>();
        loader.player = player.transform;
        world = loader.world;
        var settings = new GameObject("Settings");
        settings.AddComponent<GameSettings>();
        var inventory = settings.AddComponent<Inventory>();
        // The name panel is also the only inventory window; the rename test expects
        // Inventory.isPaused to be true while it is shown.
        inventory.windows = new[] { inventory.bedNamePanel = new GameObject("Bed name") };
        var camera = new GameObject("Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        new GameObject("HandTools").transform.parent = camera.transform;
        var radarRoot = new GameObject("Radar root");
        radarRoot.transform.parent = new GameObject("Radar holder").transform;
        radarRoot.AddComponent<HandTools>();

        radar = new GameObject("Radar").AddComponent<Radar>();
        radar.player = player.transform;
        radar.fieldOfViewSprite = new GameObject("Field of view").transform;
        radar.radarRoot = radarRoot;
        radar.radarThirdView = new GameObject("Radar third view");

        locator = new GameObject("Bed locator").AddComponent<BedLocator>();
        locator.terrain = loader;
        locator.bedDot = Resources.Load<BedPoint>("BedDot");
        locator.spawnDot = Resources.Load<RadarPoint>("SpawnDot");
        locator.inventory = inventory;
        locator.bedName = new GameObject("Bed name label").AddComponent<UILabel>();
        locator.nameInput = new GameObject("Bed name input").AddComponent<UIInput>();
    }

    [Fact]
    public void RadarShowsTheBedsAndACreature()
    {
        var creature = new GameObject("Goblin").AddComponent<RadarPoint>();
        creature.transform.position = new Vector3(3, 0, 4);
        Host.Run(30);
        Vector3[] dots = radar.meshFilter.sharedMesh.vertices;
        // Removing the goblin takes the count from 12 to 8, so each dot adds four vertices.
        Assert.Equal(12, dots.Length);
        // The creature's x and z become the mesh's x and y, both offset by its radius: position
        // (3, 0, 4) gives (3 + radius, 4 + radius, 0).
        Assert.Contains(new Vector3(3 + creature.radius, 4 + creature.radius, 0), dots);

        Object.Destroy(creature.gameObject);
        Host.Run(30);
        Assert.Equal(8, radar.meshFilter.sharedMesh.vertices.Length);
    }

    [Fact]
    public void ABedNamedWithABadWordGetsTheDefaultName()
    {
        // The word list must be loaded before renaming, or "Idiots place" would not be rejected.
        FilterHelper.initStringFilter(Resources.Load<TextAsset>("BadWords"));
        Host.Run(1);
        Bed home = world.GetBeds()[0];

        locator.ShowBedName(home);
        Assert.True(Inventory.isPaused);
        locator.bedName.text = "Idiots place";
        locator.OnChangeBedName();
        // The Bed object the test holds keeps "Home"; only the world's copy, found by Equals,
        // changes, and it gets the value T.ItemNames gives for "Bed" with 2 appended.
        Assert.Equal("Home", home.name);
        Assert.Equal(T.ItemNames("Bed") + 2, world.GetBeds().Find(b => b.Equals(home)).name);

        locator.bedName.text = "MyHome";
        locator.OnChangeBedName();
        Assert.Equal("MyHome", world.GetBeds().Find(b => b.Equals(home)).name);
        // A name that passes the filter is stored as typed, and the panel closing unpauses the
        // inventory.
        Assert.False(Inventory.isPaused);
    }

    [Fact]
    public void TheQuestArrowHeadsForItsTarget()
    {
        var player = new GameObject("Quest player");
        (PlayerHealth.instance = player.AddComponent<PlayerHealth>()).enabled = false;
        new GameObject("Sounds").transform.parent = player.transform;
        var arrow = new GameObject("Quest arrow");
        arrow.transform.parent = new GameObject("Camera").transform;
        var quest = arrow.AddComponent<LDQuestArrow>();
        quest.transfArrow = new GameObject("Arrow").transform;
        // With the target ten units along +x, one frame is expected to turn the arrow to Euler
        // angles (270, 90, 0).
        quest.SetTargetPos(new Vector3(10, 0, 0));
        Host.Run(1);
        Assert.Equal(new Vector3(270, 90, 0), quest.transfArrow.eulerAngles);
    }
}
