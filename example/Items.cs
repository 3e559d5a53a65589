/*
 * Builds a mobile play scene with a new character and a player assembled by hand, then tries the
 * inventory in turn. It collects 70 stones, equips a sword, crafts planks on a two by two grid,
 * smelts ore in a timed furnace and pays to finish it, and saves and reloads the bag. Wired and
 * Recipes make each component on an inactive object, set its fields, and only then activate it.
 * The local Player function runs twice and rewrites the shared swordDamage, bag and equipment
 * locals, so later lines always read the player made last.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Syravia.Terrain.chunk;
using UnityEngine;

partial class Program
{
    // Items in a scene of their own: 70 stones collected, a sword equipped, planks crafted on the grid,
    // iron smelted in the furnace and sped up, the bag saved and loaded.
    static void Items()
    {
        Application.LoadLevel("PlayingMobile");
        Host.Step(0.05f);
        // The character named here is the one whose save the inventory is read from and written
        // to. The same key is switched away and back at the end to make the file be read again.
        PlayerPrefs.SetString("DefaultCharacter", "Smith");
        File.Delete(CharPrefs.GetCharPath("Smith")); // a new character each start
        // Create follows the delete, so the character starts without a saved file from an earlier
        // start.
        CharPrefs.Create("Smith");
        new GameObject("Settings").AddComponent<GameSettings>();
        // Builds the chain camera, then HandTools, then Tools, with the Sword under Tools. The
        // sword starts inactive, so its activeSelf printed after equipping shows whether equipping
        // turned the model on.
        var camera = new GameObject("Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        var tools = new GameObject("Tools") { tag = "Tools" };
        tools.transform.parent = new GameObject("HandTools").transform;
        tools.transform.parent.parent = camera.transform;
        var sword = new GameObject("Sword");
        sword.transform.parent = tools.transform;
        sword.SetActive(false);
        // After equipping, the print reads this component's child as the loaded model's name. The
        // ?. keeps the print working when no child was set.
        sword.AddComponent<AutoLoadResource>();
        // CreateItem and Collect by name are called from here on, so the item database object is
        // made before any item.
        New<InvDatabase>("Items");
        // the player: attributes, and the inventory (bag, equipment, collector) loaded from the character's save
        CharacterAttribute swordDamage = null;
        InventoryStorage bag = null;
        InvEquipment equipment = null;
        // Builds a complete player on one inactive Inventory object: bag, equipment and collector,
        // with equipment pointing at a fresh attribute list. It runs four frames after activation,
        // so the components can start up and read the current character's save. Each call replaces
        // the outer swordDamage, bag and equipment.
        InventoryCollector Player()
        {
            // The reference list starts empty. Sword damage is added through the indexer right
            // after, so it is the only attribute this player has.
            var attributes = Wired<CharacterAttributeList>(l => l.attributesReference = new List<CharacterAttributeList.Reference>());
            swordDamage = New<CharacterAttribute>("Sword Damage");
            // A base of 3 is read as the damage before equipping. The difference in the equip
            // print is what the sword adds.
            swordDamage.baseMaxValue = 3;
            attributes[InvStat.Identifier.SwordDamage] = swordDamage;
            var go = new GameObject("Inventory") { tag = "Inventory" };
            // The object stays inactive while all its components get their fields. Activating it
            // near the end means their start-up code sees size, unlocked, the lists and the links
            // already set.
            go.SetActive(false);
            bag = go.AddComponent<InventoryStorage>();
            bag.size = 19;
            bag.unlocked = 14;
            equipment = go.AddComponent<InvEquipment>();
            equipment.size = 8;
            equipment.baseKey = 100;
            equipment.attributes = attributes;
            // These lists are set by hand because this object is built without Scene, which is the
            // helper that fills empty public fields.
            equipment.suitNames = new List<string>(); equipment.enabledSuits = new List<string>(); equipment.id = new List<int>();
            equipment.effectItems = new List<InvBaseItem>(); equipment.effects = new List<GameObject>();
            var c = go.AddComponent<InventoryCollector>();
            c.storage = new List<ItemStorage> { bag };
            c.equipment = equipment;
            go.SetActive(true);
            // Four frames let the freshly activated components finish starting up before the
            // collector is handed back.
            Host.Run(4);
            return c;
        }
        InventoryCollector collector = Player();

        // 64 stones are collected by name and 6 as rock blocks, 70 in all. The print lists each
        // Stone slot's count, so the split across stacks can be read straight off it.
        collector.Collect("Stone", 0, 64);
        collector.Collect(new Block(BlockTypes.Rock), 6);
        var stones = bag.Where(s => s.item != null && s.item.name == "Stone").Select(s => s.item.count).ToList();
        Console.WriteLine("collected 64 + 6 stones: count " + collector.Count("Stone") + ", in " + stones.Count + " slot(s) holding " + string.Join(" + ", stones) + ", " + collector.EmptyCount() + " free slots");

        // Read before the sword is collected and equipped, to give the "before" value of the
        // print.
        float damage = swordDamage.maxValue;
        collector.Collect("Sword", 0, 50);
        // First throws InvalidOperationException if no slot holds a Sword, so the Collect call
        // above is a precondition.
        equipment.Equip(bag.First(s => s.item != null && s.item.name == "Sword"));
        // Two frames pass before the attribute and the model are read, so whatever equipping
        // changes during frames has run.
        Host.Run(2);
        Console.WriteLine("sword equipped: sword damage " + damage + " -> " + swordDamage.maxValue + ", held " + collector.weapon.name
            + ", model shown " + sword.activeSelf + " (" + sword.GetComponent<AutoLoadResource>().child?.name + ")");

        // the crafting grid (2 x 2): two bark make planks
        var grid = Wired<ItemStorage>(s => s.size = 4);
        // The output slot is wired against the grid and the player's collector, so taking its
        // offer moves the result into the bag.
        var output = Wired<CraftingOutputSlot>(o =>
        {
            o.recipeManager = Recipes<RecipeManager>("Table", null, "Plank", "Stick");
            o.input = grid;
            // Width 2 over the grid's 4 slots gives two rows of two.
            o.width = 2;
            o.inventoryCollector = collector;
        });
        grid[3].item = InvDatabase.CreateItem("Bark", 0, 2);
        // The offer is read before any click, because taking it changes what the slot shows.
        string offered = output.observedItem.count + " " + output.observedItem.name;
        output.OnLeftClick();
        // A second click tries to take the offer again. The print then reports the planks held and
        // the bark left in slot 3, where ?? 0 turns an emptied (null) slot into 0.
        output.OnLeftClick();
        Console.WriteLine("2 bark on the grid: the output offers " + offered + "; taken twice: planks " + collector.Count("Plank") + ", bark left on the grid " + (grid[3].item?.count ?? 0));

        // the furnace: 3 iron ore and energy, an ingot a minute on the game clock, then a speed-up for the diamonds the stall left
        New<LDTimeManager>("Clock");
        int frame = Time.frameCount;
        // Waits ten frames after the clock is made, giving it time to settle its time before the
        // furnace starts counting.
        RunUntil(() => Time.frameCount > frame + 10); // the clock asks the server's time (the device's when none answers)
        New<PlayerBuff>("Buffs");
        new GameObject("PurchaseSounds") { tag = "PurchaseSounds" }.AddComponent<AudioSource>();
        // An in-memory world named "items" is set as the global persistence before the
        // TerrainLoader is created.
        TerrainLoader.GlobalPersistence = new MemoryWorldPersistence("items");
        var loader = Wired<TerrainLoader>(t => t.player = camera.transform);
        // The loader's own world is stopped and swapped for a FakeWorld, so no terrain is
        // generated for this scene.
        loader.world.Stop();
        loader.world = new FakeWorld();
        // The master database points at this loader. The smelter wiring below also registers
        // itself as the master's furnace output.
        var master = Wired<MasterDatabase>(m => m.terrain = loader);
        // One variant object carrying an ABTestingVariant and two NumberExperiments serves as the
        // template of the furnace's recipe manager.
        var variant = new GameObject("Variant");
        variant.AddComponent<ABTestingVariant>();
        variant.AddComponent<NumberExperiment>();
        variant.AddComponent<NumberExperiment>();
        // Slot 0 holds the ore and slot 1 the fuel; the timed fuel slot is bound to slot 1.
        var furnace = Wired<FurnaceItemStorage>(s => s.size = 2);
        var fuel = New<UICraftingSlotTimed>("Fuel");
        fuel.Bind(furnace[1]);
        var speedUp = Wired<PurchaseSpeedUp>(p => { p.displayTime = New<UIDisplayTime>("Time"); p.labelCost = p.displayTime.gameObject.AddComponent<UILabel>(); });
        // The speed-up starts disabled and is only triggered by the explicit Purchase call further
        // down.
        speedUp.enabled = false;
        var smelter = Wired<CraftingOutputSlotSpeedUp>(o =>
        {
            master.furnaceOutput = o;
            o.recipeManager = Recipes<RecipeExperimentManager>("Furnace", m => m.template = variant, "Iron", "Glass");
            // The furnace is both the recipe input and the storage the smelter works on.
            o.input = o.storage = furnace;
            o.width = 1;
            o.speedUp = speedUp;
            o.timedFill = New<UITimedFill>("Fill");
            o.timedSlot = fuel;
            o.inventoryCollector = collector;
        });
        furnace[0].item = InvDatabase.CreateItem("Iron Ore", 0, 3);
        furnace[1].item = InvDatabase.CreateItem("Energy", 0, 1);
        // Seventy one-second steps are 70 s of game time. At an ingot a minute, one ingot is due
        // and two ore should remain for the speed-up.
        for (int i = 0; i < 70; i++) Host.Step(1);
        smelter.OnLeftClick();
        string smelted = "after 70 s iron " + collector.Count("Iron") + ", ore left " + furnace[0].item.count;
        // The diamond count before the purchase, printed next to the count after to show what the
        // speed-up cost.
        int diamonds = DiamondManager.value;
        speedUp.Purchase();
        // One short step lets the purchase take effect before the finished ingots are taken.
        Host.Step(0.05f);
        smelter.OnLeftClick();
        Console.WriteLine("furnace, 3 iron ore and energy: " + smelted + "; sped up, diamonds " + diamonds + " -> " + DiamondManager.value + ": iron "
            + collector.Count("Iron") + ", ore left " + furnace[0].item.count);

        // saved with the character, and loaded again when the character is next chosen
        collector.gameObject.BroadcastMessage("SaveCharacterData");
        // The collector and equipment share the Inventory object; sword damage and the attribute
        // list each have their own. Destroy takes effect in the step that follows, so the old
        // player is gone before a new one is built.
        foreach (var old in new Component[] { collector, swordDamage, equipment.attributes }) UnityEngine.Object.Destroy(old.gameObject);
        Host.Step(0.05f);
        PlayerPrefs.SetString("DefaultCharacter", "Other"); // another character chosen and this one again: its file is read anew
        // Current is called while another character is chosen, so switching back makes the next
        // read use Smith's saved file again.
        CharPrefs.Current();
        PlayerPrefs.SetString("DefaultCharacter", "Smith");
        // The rebuilt player replaces the shared locals, so the print reads the reloaded sword
        // damage, bag and weapon.
        collector = Player();
        // weapon?.name prints an empty name rather than throwing when no weapon came back with the
        // save.
        Console.WriteLine("inventory saved and loaded: stones " + collector.Count("Stone") + ", planks " + collector.Count("Plank") + ", iron " + collector.Count("Iron")
            + ", held " + collector.weapon?.name + ", sword damage " + swordDamage.maxValue);
    }

    /// <summary>
    /// The object starts inactive, so a new component's Awake and OnEnable wait until activation
    /// and see what wire set. Unlike Scene, nothing left empty is filled in.
    /// </summary>
    static T Wired<T>(Action<T> wire) where T : Component
    {
        var go = new GameObject(typeof(T).Name);
        go.SetActive(false);
        T c = go.AddComponent<T>();
        wire(c);
        go.SetActive(true);
        return c;
    }

    /// <summary>
    /// Wraps Wired for any RecipeManager type: it sets the shared recipe order and one Items
    /// category, then runs the optional extra wiring last.
    /// </summary>
    static T Recipes<T>(string folder, Action<T> wire, params string[] names) where T : RecipeManager
    {
        return Wired<T>(m =>
        {
            m.recipeOrderAsset = Resources.Load<TextAsset>("Recipes/RecipeOrder");
            m.categorizedRecipes = new List<RecipeManager.CategorizedRecipes> { new RecipeManager.CategorizedRecipes
                { category = InvBaseItem.CreativeCategory.Items, recipes = Array.ConvertAll(names, n => Resources.Load<TextAsset>("Recipes/" + folder + "/" + n)) } };
            if (wire != null) wire(m);
        });
    }
}
