/*
 * Tests item storage, equipment, crafting and the furnace with scene objects built in code. Bag
 * adds an item database and a player storage of the given size, then wraps it in a collector.
 * Recipes loads named recipe text assets into one Items category of any RecipeManager type and
 * lets the caller add more setup. The nested Player builds the camera rig, attributes and an
 * inventory object whose components are added while it is inactive, so each wakes with its fields
 * filled. Tests then drive collecting, dragging, equipping, saving, crafting and timed smelting
 * and check the resulting counts.
 */
using System;
using System.Collections.Generic;
using Syravia.Terrain.chunk;
using UnityEngine;
using Xunit;

public class ItemsTests : GameTest
{
    /// <summary>
    /// Each call adds its own InvDatabase object; Make sets the storage size before the component
    /// wakes.
    /// </summary>
    static InventoryCollector Bag(int size)
    {
        new GameObject("Items").AddComponent<InvDatabase>();
        var bag = Make<PlayerItemStorage>("Bag", s => s.size = size);
        return Make<InventoryCollector>("Inventory", c => c.storage = new List<ItemStorage> { bag });
    }

    /// <summary>
    /// Assets are loaded from Recipes/&lt;folder&gt;/&lt;name&gt; before Make runs; Resources.Load
    /// gives null for a missing name. The caller's setup runs after the defaults, so it can
    /// override them.
    /// </summary>
    internal static T Recipes<T>(string folder, Action<T> setup, params string[] names) where T : RecipeManager
    {
        var texts = Array.ConvertAll(names, n => Resources.Load<TextAsset>("Recipes/" + folder + "/" + n));
        return Make<T>(folder, m =>
        {
            m.recipeOrderAsset = Resources.Load<TextAsset>("Recipes/RecipeOrder");
            m.categorizedRecipes = new List<RecipeManager.CategorizedRecipes> { new RecipeManager.CategorizedRecipes { category = InvBaseItem.CreativeCategory.Items, recipes = texts } };
            if (setup != null) setup(m);
        });
    }

    [Fact]
    public void CollectedStonesJoinTheirStackWhileWornSwordsKeepTwo()
    {
        // Four slots are enough for one stone stack, two swords and the heart.
        var inventory = Bag(4);
        Assert.True(inventory.Collect("Stone", 0, 64));
        Assert.True(inventory.Collect(new Block(BlockTypes.Rock), 6));
        // A Rock block is collected as Stone: 64 plus 6 makes one count of 70.
        Assert.Equal(70, inventory.Count("Stone"));
        Assert.True(inventory.Collect("Sword", 0, 30));
        Assert.True(inventory.Collect("Sword", 0, 20));
        // The two swords do not stack and take one slot each; with the 70 stones in one slot, 3 of
        // the 4 slots are used and 1 is empty.
        Assert.Equal(2, inventory.Count("Sword"));
        Assert.Equal(1, inventory.EmptyCount());
        Assert.True(inventory.Collect("Dragon Heart"));
        Assert.True(inventory.Consume("Dragon Heart"));
        // Consuming the only heart empties it, so a second consume fails.
        Assert.False(inventory.Consume("Dragon Heart"));
    }

    [Fact]
    public void AFullInventoryRefusesANewItem()
    {
        var inventory = Bag(2);
        inventory.Collect("Stone", 0, 5);
        inventory.Collect("Dirt", 0, 5);
        // Both slots are taken by Stone and Dirt, so Sand has no room, while one more Stone still
        // joins its existing stack.
        Assert.False(inventory.CanCollect("Sand", 0, 1));
        Assert.False(inventory.Collect("Sand", 0, 1));
        Assert.Equal(0, inventory.Count("Sand"));
        Assert.True(inventory.Collect("Stone", 0, 1));
    }

    [Fact]
    public void DraggedStonesJoinTheirStackButAWornSwordSwapsWithAWornSword()
    {
        var inventory = Bag(4);
        var bag = inventory.storage[0];
        // Items are put straight into the slots, bypassing Collect, so the two stone stacks start
        // apart.
        bag[0].item = InvDatabase.CreateItem("Stone", 0, 4);
        bag[1].item = InvDatabase.CreateItem("Stone", 0, 6);
        bag[2].item = InvDatabase.CreateItem("Sword", 0, 20);
        bag[3].item = InvDatabase.CreateItem("Sword", 0, 30);
        var slots = new UIStorageSlot[4];
        for (int i = 0; i < 4; i++)
        {
            slots[i] = Make<UIStorageSlot>("Slot", s => s.icon = new GameObject("Icon").AddComponent<UISprite>());
            slots[i].gameObject.AddComponent<BoxCollider>();
            slots[i].Bind(bag[i]);
        }
        // Pressing, dragging 20 units and dropping on slot 1 merges 4 into 6, giving 10 and
        // leaving slot 0 empty.
        slots[0].OnPress(true);
        slots[0].OnDrag(new Vector2(20, 0));
        slots[1].OnDrop(slots[0].gameObject);
        Assert.Null(bag[0].item);
        Assert.Equal(10, bag[1].item.count);
        // The first click picks up the 20 sword. Clicking slot 3 swaps it with the 30 sword, which
        // is then held, and clicking the now empty slot 2 puts it down.
        slots[2].OnClick();
        slots[3].OnClick();
        Assert.Equal(20, bag[3].item.count);
        Assert.Equal(30, UIItemSlot.draggedItem.count);
        slots[2].OnClick();
        Assert.Null(UIItemSlot.draggedItem);
    }

    /// <summary>The player's objects: camera rig with the held tools, attributes, and the inventory with bag, equipment and collector.</summary>
    class Player
    {
        public InventoryStorage bag;
        public InvEquipment equipment;
        public InventoryCollector collector;
        public CharacterAttribute swordDamage;
        public GameObject sword;

        public Player()
        {
            var camera = new GameObject("Camera") { tag = "MainCamera" };
            camera.AddComponent<Camera>();
            var hand = new GameObject("HandTools");
            hand.transform.parent = camera.transform;
            var tools = new GameObject("Tools") { tag = "Tools" };
            tools.transform.parent = hand.transform;
            sword = new GameObject("Sword");
            sword.transform.parent = tools.transform;
            sword.SetActive(false);
            sword.AddComponent<AutoLoadResource>();
            new GameObject("Settings").AddComponent<GameSettings>();
            new GameObject("Items").AddComponent<InvDatabase>();
            // The reference list is set before the attribute list wakes; the sword damage
            // attribute is then added by identifier with a base maximum of 3.
            var attributes = Make<CharacterAttributeList>("Player", l => l.attributesReference = new List<CharacterAttributeList.Reference>());
            swordDamage = new GameObject("Sword Damage").AddComponent<CharacterAttribute>();
            swordDamage.baseMaxValue = 3;
            attributes[InvStat.Identifier.SwordDamage] = swordDamage;

            var go = new GameObject("Inventory") { tag = "Inventory" };
            // The object stays inactive until all three components are wired. With size 19 and 14
            // unlocked, slots 14 to 18 start locked.
            go.SetActive(false);
            bag = go.AddComponent<InventoryStorage>();
            bag.size = 19;
            bag.unlocked = 14;
            equipment = go.AddComponent<InvEquipment>();
            equipment.size = 8;
            equipment.baseKey = 100;
            equipment.attributes = attributes;
            equipment.suitNames = new List<string>();
            equipment.enabledSuits = new List<string>();
            equipment.id = new List<int>();
            equipment.effectItems = new List<InvBaseItem>();
            equipment.effects = new List<GameObject>();
            collector = go.AddComponent<InventoryCollector>();
            collector.storage = new List<ItemStorage> { bag };
            collector.equipment = equipment;
            go.SetActive(true);
            // Four frames let the new components finish starting before a test uses them.
            Host.Run(4);
        }
    }

    [Fact]
    public void EquippingASwordRaisesSwordDamageAndShowsItsModel()
    {
        var player = new Player();
        player.collector.Collect("Sword", 0, 50);
        Assert.True(player.equipment.Equip(player.bag[0]));
        Host.Run(2);
        // Equipping raises sword damage from 3 to 8, and unequipping the weapon slot brings it
        // back to 3.
        Assert.Equal(8f, player.swordDamage.maxValue);
        Assert.Same(player.bag[0].item, player.collector.weapon);
        Assert.True(player.sword.activeSelf);
        Assert.NotNull(player.sword.GetComponent<AutoLoadResource>().child);
        player.equipment.Unequip(InvBaseItem.Slot.Weapon);
        Assert.Equal(3f, player.swordDamage.maxValue);

        // the bag slot's unequip, with nothing in the left hand
        player.equipment.Equip(player.bag[0]);
        // This time the sword is unequipped through its bag slot instead of through the Weapon
        // slot.
        player.equipment.Unequip(player.bag[0]);
        Host.Run(2);
        Assert.Null(player.collector.weapon);
    }

    [Fact]
    public void TheBagIsSavedAndLoadedWithTheHeldSwordAndItsUnlockedRow()
    {
        var player = new Player();
        player.collector.Collect("Stone", 0, 12);
        player.collector.Collect("Sword", 0, 40);
        player.equipment.Equip(player.bag[1]);
        // Slot 14 is the first locked slot, since 14 are unlocked.
        Assert.True(player.bag[14].Locked);
        var xp = new GameObject("Experience").AddComponent<Experience>();
        xp.curLvl = 5;
        var rows = new GameObject("Rows").AddComponent<StorageLockedRows>();
        rows.storage = player.bag;
        rows.storageRows = new[] { new StorageLockedRows.StorageRow { unlockSize = 14, unlockLevel = 5 } };
        // Init leaves 14 unlocked; CheckUnlock at level 5 meets the row's unlockLevel of 5 and
        // opens the bag to its full size of 19.
        rows.Init(null);
        Assert.Equal(14, player.bag.unlocked);
        rows.CheckUnlock(xp);
        Assert.Equal(19, player.bag.unlocked);
        // BroadcastMessage calls SaveCharacterData on every component of the inventory object and
        // its children.
        player.bag.gameObject.BroadcastMessage("SaveCharacterData");

        // Host.Reset clears the scene. Current is read once under another character, then Default
        // is set again before the new Player loads.
        Host.Reset();
        PlayerPrefs.SetString("DefaultCharacter", "Other");
        CharPrefs.Current();
        PlayerPrefs.SetString("DefaultCharacter", "Default");
        player = new Player();
        // The reloaded bag holds the 12 stones and the 40 sword, which is still the weapon, keeps
        // damage at 8 and has slot 18 unlocked.
        Assert.Equal(12, player.collector.Count("Stone"));
        Assert.Equal(40, player.bag[1].item.count);
        Assert.Same(player.bag[1].item, player.collector.weapon);
        Assert.Equal(8f, player.swordDamage.maxValue);
        Assert.False(player.bag[18].Locked);
    }

    /// <summary>
    /// Two clicks on a slot holding two barks give 8 planks and leave it empty, so each click turns
    /// one bark into four planks.
    /// </summary>
    [Fact]
    public void TwoBarksOnTheGridCraftEightPlanks()
    {
        var inventory = Bag(4);
        var grid = Make<ItemStorage>("Grid", s => s.size = 4);
        var output = Make<CraftingOutputSlot>("Output", o =>
        {
            o.recipeManager = Recipes<RecipeManager>("Table", null, "Plank", "Stick");
            o.input = grid;
            o.width = 2;
            o.inventoryCollector = inventory;
        });
        // The bark sits in the last cell of a 2 by 2 grid, since width is 2 and the grid has 4
        // cells.
        grid[3].item = InvDatabase.CreateItem("Bark", 0, 2);
        Assert.Equal("Plank", output.observedItem.name);
        output.OnLeftClick();
        output.OnLeftClick();
        Assert.Equal(8, inventory.Count("Plank"));
        Assert.Null(grid[3].item);
        Assert.Null(output.observedItem);
    }

    [Fact]
    public void DyeOnSnowColoursTheSnow()
    {
        new GameObject("Items").AddComponent<InvDatabase>();
        var manager = Recipes<RecipeManager>("Table", null, "Plank");
        // The result's colour is getRYB(1, 0, 1), the red and blue parts combined.
        byte red = Syravia.Terrain.renderer.RYBUtil.getRYB(1, 0, 0), blue = Syravia.Terrain.renderer.RYBUtil.getRYB(0, 0, 1);
        var grid = new InvGameItem[3, 3];
        grid[0, 0] = InvDatabase.CreateItem("Snow", red, 5);
        grid[1, 1] = InvDatabase.CreateItem("Dye", blue, 3);
        IRecipe recipe = manager.search(new Recipe(grid));
        Assert.Equal("Snow", recipe.result.name);
        Assert.Equal(Syravia.Terrain.renderer.RYBUtil.getRYB(1, 0, 1), recipe.result.data);
        // search only finds the recipe, so the grid's snow count stays at 5.
        Assert.Equal(5, grid[0, 0].count);
    }

    [Fact]
    public void AGridOfNoRecipeMakesNothing()
    {
        new GameObject("Items").AddComponent<InvDatabase>();
        var manager = Recipes<RecipeManager>("Table", null, "Plank", "Stick");
        var grid = new InvGameItem[2, 2];
        grid[0, 0] = InvDatabase.CreateItem("Bark", 0, 1);
        grid[1, 1] = InvDatabase.CreateItem("Plank", 0, 1);
        // Bark and Plank on a diagonal match neither recipe, so search returns null.
        Assert.Null(manager.search(new Recipe(grid)));
    }

    [Fact]
    public void TheFurnaceSmeltsOnTheClockAndASpeedUpFinishesTheRest()
    {
        var clock = new GameObject("Clock");
        // The clock object is never activated, so the time manager gets no frame updates and time
        // moves only through syncTime.
        clock.SetActive(false);
        LDTimeManager._instance = clock.AddComponent<LDTimeManager>();
        DateTime start = new DateTime(2020, 1, 1, 12, 0, 0);
        LDTimeManager._instance.syncTime(LDTimeManager.ConvertDataTimeToLong(start));
        new GameObject("Buffs").AddComponent<PlayerBuff>();
        TerrainLoader.GlobalPersistence = new MemoryWorldPersistence("furnace");
        var terrain = Make<TerrainLoader>("Terrain", t => t.player = new GameObject("Player").transform);
        var inventory = Bag(4);
        var template = new GameObject("Variant");
        template.AddComponent<ABTestingVariant>();
        template.AddComponent<NumberExperiment>();
        template.AddComponent<NumberExperiment>();
        var manager = Recipes<RecipeExperimentManager>("Furnace", m => m.template = template, "Iron", "Glass");
        // Slot 0 takes the ore and slot 1 the fuel that the Fuel slot is bound to.
        var storage = Make<FurnaceItemStorage>("Furnace", s => { s.size = 2; });
        var fuel = Make<UICraftingSlotTimed>("Fuel");
        fuel.Bind(storage[1]);
        var fill = Make<UITimedFill>("Fill");
        var speedUp = Make<PurchaseSpeedUp>("SpeedUp", p => { p.displayTime = new GameObject("Time").AddComponent<UIDisplayTime>(); p.labelCost = p.displayTime.gameObject.AddComponent<UILabel>(); });
        // The speed-up starts disabled; the output is expected to enable it once smelting begins.
        speedUp.enabled = false;
        var master = Make<MasterDatabase>("Master", m => m.terrain = terrain);
        CraftingOutputSlotSpeedUp output = Make<CraftingOutputSlotSpeedUp>("Output", o =>
        {
            master.furnaceOutput = o;
            o.recipeManager = manager;
            o.input = o.storage = storage;
            o.width = 1;
            o.speedUp = speedUp;
            o.timedFill = fill;
            o.timedSlot = fuel;
            o.inventoryCollector = inventory;
        });
        storage[0].item = InvDatabase.CreateItem("Iron Ore", 0, 3);
        storage[1].item = InvDatabase.CreateItem("Energy", 0, 1);
        Host.Step(0.02f);
        Assert.True(speedUp.enabled);

        // Moving the clock on 70 seconds finishes one iron: one is collected and the ore drops
        // from 3 to 2.
        LDTimeManager._instance.syncTime(LDTimeManager.ConvertDataTimeToLong(start.AddSeconds(70)));
        Host.Step(0.02f);
        output.OnLeftClick();
        Assert.Equal(1, inventory.Count("Iron"));
        Assert.Equal(2, storage[0].item.count);

        // The 50 diamonds pay for the speed-up, and the tagged sounds object is added before the
        // purchase.
        DiamondManager.Award(50, DiamondManager.DiamondSource.DIAMONDSOURCE_CDKEY);
        new GameObject("Sounds") { tag = "PurchaseSounds" }.AddComponent<AudioSource>();
        Host.Step(0.02f);
        // The purchase finishes the remaining two ores, making 3 iron in total and 0 ore, with a
        // total burn time of 7 within three decimal places.
        speedUp.Purchase();
        Host.Step(0.02f);
        output.OnLeftClick();
        Assert.Equal(3, inventory.Count("Iron"));
        Assert.Equal(0, storage[0].item.count);
        Assert.Equal(7, fuel.TotalBurnTime, 3);
        // Stops the furnace world that the terrain loader started.
        terrain.world.Stop();
    }
}
