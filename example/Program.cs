// The start: Unity is the host and is not here, so this program plays its part for the first scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using EvdeRa;
using Server;
using Syravia.MathLib;
using Syravia.Terrain.chunk;
using UnityEngine;

partial class Program
{
    /// <summary>
    /// Runs the first scene's start in a fixed order, each part relying on earlier ones. Login sets
    /// the UserID that the cloud backup and the socket commands use, and the world made here is
    /// what the backup uploads. After the socket part closes its client and servers, Body, Items,
    /// Spawning and Achievements each load a scene of their own.
    /// </summary>
    static void Main()
    {
        // A data folder under the temp path is set only when none is given. The print after it
        // shows the persistentDataPath actually in use.
        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_DATA_PATH")))
            Environment.SetEnvironmentVariable("GAME_DATA_PATH", Path.Combine(Path.GetTempPath(), "game-start"));
        Console.WriteLine("data folder: " + Application.persistentDataPath);
        // The settings: the music switched off on the first start is still off after a restart (its checkbox starts first).
        for (int run = 1; run <= 2; run++)
        {
            // Each pass resets the host, standing in for a fresh start, so the second pass can
            // only see the music setting through what the first one saved.
            Host.Reset();
            New<GameSettings>("Settings");
            // The checkbox sends OnCheckboxChange to the preference's own object, which is how
            // unticking it reaches the preference.
            var music = Scene<BoolPreference>(p => { p.name = "Music"; p.checkbox = New<UICheckbox>("Music checkbox"); p.checkbox.eventReceiver = p.gameObject; p.checkbox.functionName = "OnCheckboxChange"; });
            Host.Run(1);
            // The untick happens between two frames, so the frame after it can save the change
            // before the restart.
            if (run == 1) music.checkbox.isChecked = false; // the player unticks it; the frame saves it
            else Console.WriteLine("after a restart: music checkbox " + (music.checkbox.isChecked ? "ticked" : "unticked") + ", music muted: " + GameSettings.backSoundsMute);
            Host.Run(1);
        }

        // The web server: the stand-in, in this process, unless GAME_SERVER_URL names one already running.
        ServerData data = ServerData.Load();
        // Left null when an external server is named, so the ?.Stop at the end does nothing in
        // that case.
        HttpServer web = null;
        if (Environment.GetEnvironmentVariable("GAME_SERVER_URL") == null)
        {
            web = new HttpServer(data);
            // Port 0 lets the system choose a free port, which is then read back from web.Port to
            // build the URL the game uses.
            web.Start(0);
            Environment.SetEnvironmentVariable("GAME_SERVER_URL", "http://127.0.0.1:" + web.Port + "/");
            PlayerPrefs.DeleteAll(); // a new server knows no account yet: this is the player's first start
            PlayerPrefs.Save();
        }
        // The socket server: the stand-in, in this process, unless GAME_SOCKET_HOST names one already running; the game's sign-in connects to it.
        SocketServer server = null;
        if (Environment.GetEnvironmentVariable("GAME_SOCKET_HOST") == null)
        {
            server = new SocketServer(data);
            // Port 0 again gives a free port. Host and port go into the environment for the game's
            // sign-in to read.
            server.Start(0);
            Environment.SetEnvironmentVariable("GAME_SOCKET_HOST", "127.0.0.1");
            Environment.SetEnvironmentVariable("GAME_SOCKET_PORT", server.Port.ToString());
        }
        // The login screen: the first start registers an account and sets its password, the next start logs in with it.
        for (int run = 1; run <= 2; run++)
        {
            // Each login pass starts from a reset host with IsLogin cleared, so RunUntil waits for
            // this pass's login and not an earlier one.
            Host.Reset();
            AccountSystem.IsLogin = false;
            LoginView login = Scene<LoginView>();
            // RunUntil gives up after 200 steps, so a login that never succeeds still lets the
            // print run.
            RunUntil(() => AccountSystem.IsLogin);
            // Printed before the password inputs are filled: on the first start no password is
            // expected to be set yet, on the second one it is.
            Console.WriteLine("start " + run + ": account shown " + login.currentAccountID.text + ", password set: " + (LDUtil.Pwd != ""));
            // Both the password and its confirmation get the same text, so the two entries match.
            login.secretInput.label.text = login.secretVerifyInput.label.text = "secret7";
            if (run == 1) login.SendMessage("SetSecretFunc");
            // On the first pass this waits for setting the password. On the second, where nothing
            // is sent, it waits for the password to arrive with the login.
            RunUntil(() => LDUtil.Pwd != "");
        }
        // Cleared before the news window is made. RunUntil then waits up to 10 s for its content
        // to be filled.
        MessageWindow.hasShowed = false;
        NewsWindows newsWindow = Scene<NewsWindows>();
        RunUntil(() => newsWindow.content.text != "");
        Console.WriteLine("news window: " + newsWindow.content.text);

        var start = new GameObject("LDInit");
        start.AddComponent<LDUtil>();
        start.AddComponent<ErrorEye>();
        start.AddComponent<LDInit>();
        // Ten frames let the LDInit object's three components run their start-up, before the debug
        // level, order and server time are printed.
        Host.Run(10);

        Console.WriteLine("debug level: " + Dbg.debugLevel + ", current order: " + LDGameState.CurrentOrder
            + ", server time fetched: " + LDGameState.hasGetServerTime);
        Console.WriteLine("frames run: " + Time.frameCount + ", game time: " + Time.time.ToString("F2") + " s");
        // a script that throws: ErrorEye writes the exception to outLog.txt
        var broken = new GameObject("Broken").AddComponent<Broken>();
        // Broken throws on every Update, so two frames make the error reach ErrorEye before the
        // component is destroyed.
        Host.Run(2);
        UnityEngine.Object.Destroy(broken);
        // Only the first line of outLog.txt is printed. ReadAllLines throws if the file is
        // missing, and indexing [0] throws if it is empty.
        Console.WriteLine("outLog.txt: " + File.ReadAllLines(Path.Combine(Application.persistentDataPath, "outLog.txt"))[0]);

        // the world: opened again on the next start, so the plank placed here is read back then
        Dbg.debugLevel = DEBUGLEVEL.WARNING;
        var terrain = new GameObject("Terrain");
        var worlds = terrain.AddComponent<WorldManager>();
        // List counts only folders holding a seed.txt, so the first start creates "start" with
        // seed "start" and later starts load it.
        TerrainLoader.GlobalPersistence = worlds.List().Exists(w => w.name == "start") ? worlds.Load("start") : worlds.Create("start", "start");
        var player = new GameObject("Player");
        player.transform.position = new Vector3(8, 60, 8);
        var loader = terrain.AddComponent<TerrainLoader>();
        loader.player = player.transform;
        // the chunk object: the world's worker renders each chunk, the loader puts its mesh on a copy of this
        var chunkObject = Resources.Load<GameObject>("Chunk");
        chunkObject.AddComponent<MeshFilter>();
        loader.chunkPrefab = chunkObject.AddComponent<ChunkLoader>();
        // One model per BlockId name, loaded in the enum's order.
        loader.chunkPrefab.modelTemplate = Array.ConvertAll(Enum.GetNames(typeof(BlockTypes.BlockId)), n => Resources.Load<GameObject>(n));
        loader.chunkPrefab.blueSpawnerDot = Resources.Load<GameObject>("BlueSpawnerDot");
        loader.chunkPrefab.redSpawnerDot = Resources.Load<GameObject>("RedSpawnerDot");
        int loaded = 0, dropped = 0;
        // The load count uses Interlocked.Increment, so increments from any thread are not lost;
        // the drop count uses a plain increment.
        loader.world.ChunkLoadedEvent += (c, priority) => Interlocked.Increment(ref loaded);
        loader.world.ChunkDroppedEvent += c => dropped++;
        Host.Run(1);
        // Settle waits for the world's worker to finish what is queued, and the extra frame after
        // it lets the loader pick up the results.
        Settle(loader.world);
        Host.Run(1);
        int yadj;
        // The yadj out value is not used; only the surface height of column (8, 8) is.
        int height = loader.world.GetEnvironment(new Vector3i(8, 0, 8), out yadj).height;
        var above = new Vector3i(8, height + 1, 8);
        Console.WriteLine("world '" + WorldManager.loadedWorldName + "': " + loader.world.ChunkCount + " chunks, " + loaded + " chunk loads; surface "
            + loader.world[8, height, 8].type.name + " at y " + height + ", above it " + loader.world[above].type.name + " with sun " + loader.world[above].light.S);
        // Clearing the MaskY bits rounds the surface height down to the base y of its chunk, which
        // picks the chunk object holding the surface at the world's origin column. First throws if
        // no such object exists.
        ChunkLoader surface = UnityEngine.Object.FindObjectsOfType<ChunkLoader>().First(l => l.chunk.wx == 0 && l.chunk.wz == 0 && l.chunk.wy == (height & ~Chunk.MaskY));
        Mesh mesh = surface.GetComponent<MeshFilter>().sharedMesh;
        Console.WriteLine("the surface chunk's object " + mesh.name + " of " + UnityEngine.Object.FindObjectsOfType<ChunkLoader>().Length
            + " holds its mesh: " + mesh.triangles.Length / 4 + " faces where air meets ground, " + mesh.vertices.Length + " vertices");
        // The plank goes one block above the surface. The world then stores it, and the comment
        // above expects the next start to read it back.
        loader.world[above] = new Block(BlockTypes.Plank);
        // Moving 64 east, from x 8 to x 72, shifts the area the loader keeps, so chunks drop; the
        // count is printed after the worker settles.
        player.transform.position = new Vector3(72, 60, 8);
        Host.Run(1);
        Settle(loader.world);
        Console.WriteLine("placed a plank; player moved 64 east: " + loader.world.ChunkCount + " chunks, " + dropped + " dropped");

        // the weather over a minute of frames
        player.tag = "Player";
        var sky = new GameObject("Sky");
        sky.AddComponent<DayTimeManager>();
        var thunder = sky.AddComponent<Thunder>();
        var weather = sky.AddComponent<WeatherController>();
        weather.terrainLoader = loader;
        weather.skyMaterial = new Material();
        weather.weatherSoundSource = new GameObject("Weather sound");
        weather.weatherSoundSource.AddComponent<AudioSource>();
        weather.rain = Effect("Rain"); weather.snow = Effect("Snow"); weather.sand = Effect("Sand");
        weather.leafs = new WeatherController.Leafs { leafsEffect = new GameObject[0] };
        // Three batches of 400 frames, each followed by a print of the time, the humidity, whether
        // it rains, and whether the thunder component is enabled.
        for (int i = 0; i < 3; i++)
        {
            Host.Run(400);
            Console.WriteLine("weather at " + Time.time.ToString("F0") + " s: humidity " + weather.humidity.ToString("F2") + (WeatherController.isWeather ? ", rain" : ", dry") + (thunder.enabled ? ", thunder" : ""));
        }

        // the radar with a bed and a creature; renaming the bed to a bad word
        var settings = new GameObject("Settings");
        settings.AddComponent<GameSettings>();
        var inventory = settings.AddComponent<Inventory>();
        // The bed name panel is also the settings' only window.
        inventory.windows = new[] { inventory.bedNamePanel = new GameObject("Bed name") };
        var camera = new GameObject("Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        new GameObject("HandTools").transform.parent = camera.transform;
        var radar = new GameObject("Radar").AddComponent<Radar>();
        radar.player = player.transform;
        radar.fieldOfViewSprite = new GameObject("Field of view").transform;
        radar.radarRoot = new GameObject("Radar root");
        radar.radarRoot.AddComponent<HandTools>().transform.parent = new GameObject("Radar holder").transform;
        radar.radarThirdView = new GameObject("Radar third view");
        // The bed sits 4 blocks east of the player's floored position, and the goblin point 6
        // blocks north, so both fall on the radar.
        loader.world.AddBed(new Syravia.Terrain.Bed(Vector3i.Floor(player.transform.position) + new Vector3i(4, 0, 0), "Home"));
        var locator = new GameObject("Bed locator").AddComponent<BedLocator>();
        locator.terrain = loader;
        locator.bedDot = Resources.Load<BedPoint>("BedDot");
        locator.spawnDot = Resources.Load<RadarPoint>("SpawnDot");
        locator.inventory = inventory;
        locator.bedName = new GameObject("Bed name label").AddComponent<UILabel>();
        locator.nameInput = new GameObject("Bed name input").AddComponent<UIInput>();
        new GameObject("Goblin").AddComponent<RadarPoint>().transform.position = player.transform.position + new Vector3(0, 0, 6);
        Host.Run(25);
        // Each dot is counted as a quad of four vertices in the radar's mesh.
        Console.WriteLine("radar: " + radar.meshFilter.sharedMesh.vertices.Length / 4 + " dots (" + loader.world.GetBeds().Count + " beds, 1 creature)");
        // LDUnlock is loaded with the bad word list before the rename, and the frame after lets it
        // start up.
        Scene<LDUnlock>(u => u.filterStringText = Resources.Load<TextAsset>("BadWords"));
        Host.Run(1);
        // The bed added above is the last in the world's list.
        var bed = loader.world.GetBeds()[loader.world.GetBeds().Count - 1];
        locator.ShowBedName(bed);
        locator.bedName.text = "idiot";
        locator.OnChangeBedName();
        // The bed is found again by Equals, and its name is read from the world's copy after the
        // rename.
        Console.WriteLine("bed renamed to 'idiot': named " + loader.world.GetBeds().Find(b => b.Equals(bed)).name);
        // a creature: a goblin on the ground beside the player wanders the world on its behaviour tree
        new GameObject("MasterDatabase").AddComponent<MasterDatabase>().terrain = loader;
        var mobs = new GameObject("MOBManager") { tag = "MOBManager" }.AddComponent<MOBManagement>();
        mobs.player = player.transform;
        // ConvertAll turns the array of nulls, one per MOBTypes value, into fresh MobSpec objects.
        mobs.mobs = Array.ConvertAll(new MOBManagement.MobSpec[Enum.GetValues(typeof(MOBTypes)).Length], m => new MOBManagement.MobSpec());
        var goblin = new GameObject("Goblin") { tag = "Enemy" };
        goblin.SetActive(false);
        goblin.transform.parent = mobs.transform;
        // The goblin is placed 1.9 above the surface of column (75, 8), three blocks east of the
        // player at x 72.
        goblin.transform.position = new Vector3(75.5f, loader.world.GetEnvironment(new Vector3i(75, 0, 8), out yadj).height + 1.9f, 8.5f);
        BehaviourController ai = Creature(goblin);
        // Activated only after Creature has added and set all its components.
        goblin.SetActive(true);
        Vector3 from = goblin.transform.position;
        Host.Run(400);
        Console.WriteLine("goblin: from " + from + " to " + goblin.transform.position + " in 20 s, played " + string.Join(", ", ai.animation.Cast<AnimationState>().Select(a => a.name)));
        // the player digs the block in front (its loot drops; a spawner at the site's end gets its dot), walks west into a wall and stops,
        // places a plank in the hole and lights TNT beside it
        int ground = loader.world.GetEnvironment(new Vector3i(72, 0, 8), out yadj).height;
        var site = new Dictionary<Vector3i, Block>();
        for (int y = 0; y < 3; y++)
            for (int x = 70; x < 76; x++)
                site[new Vector3i(x, ground + y, 8)] = new Block(y == 0 || x < 72 ? BlockTypes.Rock : x == 74 && y == 1 ? BlockTypes.Dirt : BlockTypes.None);
        // The spawner sits at the top of the far end of the slice, at x 75 and ground + 2.
        site[new Vector3i(75, ground + 2, 8)] = new Block(BlockTypes.AnimalSpawner);
        loader.world.Modify(site);
        Settle(loader.world);
        // The player stands on the rock floor at x 72.5, just east of the wall and two blocks from
        // the dirt.
        player.transform.position = new Vector3(72.5f, ground + 1.9f, 8.5f);
        new GameObject("Items").AddComponent<InvDatabase>();
        var xp = player.AddComponent<Experience>();
        var attributes = Scene<CharacterAttributeList>();
        attributes.tag = "Attributes";
        var digSpeed = attributes.gameObject.AddComponent<CharacterAttributeMin>();
        // A dig speed of 0.5 is the value the digging below runs with.
        digSpeed.maxValue = 0.5f;
        attributes[InvStat.Identifier.DigSpeed] = digSpeed;
        var selector = new GameObject("Selector");
        // The selector stays inactive until the digger is wired, so its start-up sees the terrain,
        // material, sounds and collector.
        selector.SetActive(false);
        selector.AddComponent<MeshRenderer>();
        var digger = selector.AddComponent<Digger>();
        digger.terrain = loader;
        digger.selectorMaterial = new Material();
        digger.digSounds = new AudioClip[0];
        digger.particleEffect = new GameObject("Dig particles");
        digger.inventoryCollector = new GameObject("Inventory").AddComponent<InventoryCollector>();
        digger.inventoryCollector.drops = new GameObject("Drop");
        selector.SetActive(true);
        string dug = null;
        // The dirt block at (74, ground + 1); once dug it becomes the hole the plank is put in.
        var hole = new Vector3i(74, ground + 1, 8);
        // OnDestroyBlock is static and the handler stays attached, so any later destroyed block
        // would also overwrite dug.
        Digger.OnDestroyBlock += (b, at) => dug = b.type.name + " at " + at;
        Vector3 eye = player.transform.position + Vector3.up * 0.6f;
        // The ray runs from eye height, 0.6 above the player, to the dirt block's centre at (74.5,
        // ground + 1.5, 8.5).
        var look = new Ray { origin = eye, direction = new Vector3(74.5f, ground + 1.5f, 8.5f) - eye };
        float started = Time.time;
        // Firing is sent every 0.1 s for at most 100 steps, 10 s of game time, stopping as soon as
        // a block is reported destroyed.
        for (int i = 0; i < 100 && dug == null; i++) { selector.SendMessage("Firing", look); Host.Step(0.1f); }
        Settle(loader.world);
        Console.WriteLine("dug " + dug + " in " + (Time.time - started).ToString("F1") + " s: now " + loader.world[hole].type.name + ", "
            + UnityEngine.Object.FindObjectsOfType<Transform>().Count(t => t.name == "Drop(Clone)") + " drop, experience " + xp.curExp);
        Console.WriteLine("an Animal Spawner at the site's end: its chunk object shows " + UnityEngine.Object.FindObjectsOfType<Transform>().Count(t => t.name == "BlueSpawnerDot(Clone)") + " blue spawner dot");
        player.AddComponent<CharacterController>();
        var walker = player.AddComponent<AABBCharacterController>();
        // Twenty moves of -0.1 in x would go 2 blocks west, from 72.5 to 70.5, but rock fills x 70
        // and 71, so the print shows where the wall stopped it.
        for (int i = 0; i < 20; i++) walker.Move(new Vector3(-0.1f, -0.1f, 0));
        Console.WriteLine("walked 2 west into the wall at x 71: stopped at " + player.transform.position);
        // taps at the hole's floor with the held-block placer (a plank goes in the hole), then with the TNT placer (TNT goes against the plank)
        var hand = digger.inventoryCollector.equipment = Scene<InvEquipment>(e => e.attributes = attributes);
        // Aims just under the top of the rock floor beneath the hole, so a block placed against
        // that face lands in the hole.
        var floor = new Ray { origin = eye, direction = new Vector3(74.5f, ground + 0.9f, 8.5f) - eye };
        // Puts two of the item in the right hand and builds a fresh placer of type T on the same
        // terrain, hand and collector. It presses and releases at the floor ray, then steps and
        // settles so the change is in the world before anything is read.
        void Tap<T>(string item, Action<T> setup) where T : Placer
        {
            hand.rightHand.item = InvDatabase.CreateItem(item, 0, 2);
            T placer = Scene<T>(p => { p.terrain = loader; p.equipment = hand; p.inventoryCollector = digger.inventoryCollector; setup(p); });
            placer.SendMessage("Pressed", floor);
            placer.SendMessage("Releasing");
            Host.Step(0.1f);
            Settle(loader.world);
        }
        Tap<Placer>("Plank", p => { });
        Console.WriteLine("a tap with 2 planks in hand: " + loader.world[hole].type.name + " at " + hole + ", " + hand.rightHand.item.count + " left in hand");
        // blocks in the blast sphere around the TNT (squared distance under 3 * 3 + 2)
        Vector3i lit = hole - new Vector3i(1, 0, 0);
        // The 343 indices cover every offset from -3 to 3 on each axis, 7 × 7 × 7. For example, i
        // 171 gives (0, 0, 0). Only offsets with squared length under 11 count, so (3, 1, 0) at 10
        // is inside and (3, 1, 1) at 11 is not.
        Func<int> blocks = () => Enumerable.Range(0, 343).Select(i => new Vector3i(i % 7 - 3, i / 7 % 7 - 3, i / 49 - 3))
            .Count(d => d.LengthSquared() < 11 && loader.world[lit + d].id != BlockTypes.None.id);
        Tap<TntPlacer>("TNT", p =>
        {
            // A delay of 1 and a radius of 3 are the values the 100 frames and the sphere count
            // are sized for.
            p.delay = 1;
            (p.selection = new GameObject("TNT selection")).AddComponent<MeshRenderer>();
            p.explotions = new GameObject[0];
            p.explosionRadius = 3;
        });
        // Counted right after the tap, so the TNT's own block is part of the "before" number.
        int before = blocks();
        string placed = loader.world[lit].type.name;
        Host.Run(100);
        Settle(loader.world);
        Console.WriteLine(placed + " placed at " + lit + " blew a crater: " + before + " blocks in its sphere before (the TNT too), " + blocks() + " after");
        // Destroying the terrain object removes the loader, which the placers, digger and bed
        // locator all referenced, before the shop part starts.
        UnityEngine.Object.Destroy(terrain);
        Host.Run(1);

        // the shop: a diamond pack's buy button and a carrier pay (billing stand-ins: unpaid, nothing granted)
        Unibiller.items.Add(new PurchasableItem { Id = "diamonds.100", localizedPriceString = "$0.99" });
        var shop = new GameObject("Shop");
        // Components are added while the shop is inactive, so the pack's start-up sees its sku,
        // count and labels.
        shop.SetActive(false);
        var pack = shop.AddComponent<PurchasePack>();
        pack.sku = "diamonds.100";
        pack.diamondCount = 100;
        pack.priceLabel = shop.AddComponent<UILabel>();
        pack.countLabel = shop.AddComponent<UILabel>();
        shop.AddComponent<SDKService>();
        shop.SetActive(true);
        // The count before both purchases; the print compares it with the count after.
        int diamonds = DiamondManager.value;
        shop.SendMessage("Purchase");
        SDKService.Instance.NetPay((int)GameCommon.payType.Diamond_700);
        Console.WriteLine("shop: pressed buy on the " + pack.countLabel.text + "-diamond pack (" + pack.priceLabel.text + "), paid 700 diamonds by carrier: diamonds "
            + diamonds + " -> " + DiamondManager.value + ", premium " + IfPremium.Enabled());

        // Gift codes: a code the server holds grants its items once (its 50 diamonds are all the start spends); a short code is refused with its message.
        new GameObject("Items").AddComponent<InvDatabase>();
        inventory.exchangeItemView = new GameObject("Exchange");
        var collector = new GameObject("Inventory").AddComponent<InventoryCollector>();
        collector.storage = new List<ItemStorage> { new GameObject("Bag").AddComponent<PlayerItemStorage>() };
        LDExchange exchange = Scene<LDExchange>(e => e.inventoryCollector = collector);
        string notice = null;
        // The handler keeps the text after the 8-character "Notify: " prefix. It stays attached
        // for the rest of the run.
        Application.logMessageReceived += (text, stackTrace, type) => { if (text.StartsWith("Notify: ")) notice = text.Substring(8); };
        // A code that is too short, then a valid code twice: the second use checks that a code
        // grants its items only once.
        foreach (string code in new[] { "NEWPLAY", "NEWPLAYER8", "NEWPLAYER8" })
        {
            // Cleared before each code, so RunUntil waits for this code's notice and not the last
            // one.
            notice = null;
            exchange.DuiHuanLabel.text = code;
            exchange.ButtonClick();
            RunUntil(() => notice != null);
            Console.WriteLine("gift code " + code + ": " + notice + " (bread " + collector.Count("Bread", 0) + ", diamonds " + DiamondManager.value + ")");
        }

        // a stall: with those 50 diamonds a 40-diamond bread is bought, a 200-diamond axe refused; a ticket plays no ad (no reward); the VIP window with VIP off
        Scene<InvDatabase>();
        CharPrefs.Create("Hero");
        new GameObject("Sounds") { tag = "PurchaseSounds" }.AddComponent<AudioSource>();
        // A four-slot bag; both stalls and the gift bag read and fill it.
        var bag = Scene<InventoryCollector>(c => c.storage = new List<ItemStorage> { Scene<PlayerItemStorage>(s => s.size = 4) });
        inventory.verifyPurchase = Scene<VerifyPurchase>(v => v.settings = inventory);
        // Builds a stall offering one item for a price in diamonds. Each private [SerializeField]
        // field gets a DisplayCount tied to the bag or a fresh object of its type. New returns
        // null for types it cannot make, and those fields stay null.
        StoreItem Stall(string offer, int price) => Scene<StoreItem>(s =>
        {
            s.inventory = bag;
            s.settings = inventory;
            s._offerItem = new InvDatabase.GameItem { name = offer };
            s._askItem = new InvDatabase.GameItem { name = "Diamond", count = price };
            foreach (FieldInfo f in typeof(StoreItem).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                if (f.IsDefined(typeof(SerializeField))) f.SetValue(s, f.FieldType == typeof(DisplayCount) ? Scene<DisplayCount>(d => d.inventory = bag) : New(f.FieldType, f.Name));
        });
        foreach (StoreItem stall in new[] { Stall("Bread", 40), Stall("Iron Axe", 200) })
        {
            // One frame lets the new stall start up before the purchase is asked for and
            // confirmed.
            Host.Run(1);
            stall.SendMessage("VerifyPurchase");
            inventory.verifyPurchase.SendMessage("Purchase");
            Console.WriteLine("stall: " + inventory.verifyPurchase.offerName.text + " for " + inventory.verifyPurchase.askCost.text + " diamonds: diamonds now " + DiamondManager.value + ", bread " + bag.Count("Bread") + ", axes " + bag.Count("Iron Axe"));
        }
        new GameObject("Time").AddComponent<LDTimeManager>();
        // Waits until the time manager has set its instance, since the gift bag is made right
        // after.
        RunUntil(() => LDTimeManager._instance != null);
        // Six gift rows are made, and the print keeps only those left active.
        var gifts = Scene<LoadGiftItem>(g => { g.inventoryCollector = bag; g.sortTab = Scene<sortButton>(); g.list = Enumerable.Range(0, 6).Select(i => Scene<GiftItem>()).ToList(); });
        Host.Run(1);
        Console.WriteLine("gift bag " + gifts.giftName.spriteName + " (" + gifts.buyLabel.text + "): " + string.Join(", ", gifts.list.Where(i => i.gameObject.activeSelf).Select(i => i.Count.text + " " + i.msg.strEnName)));
        Scene<TicketTool>(t => t.inventoryCollector = bag).UseButton();
        Console.WriteLine("ticket used: no ad shown, diamonds " + DiamondManager.value);
        Scene<RecipeItemDescription>().gameObject.tag = "wQuestGUI";
        var vip = Scene<VipRewardWindow>(w =>
        {
            w.rewardItemIdList = new List<string> { "钻石_10,面包_2,铁斧_1", "钻石_20,面包_4,铁斧_1" };
            w.itemSlotList = new List<VipDayItem>();
            for (int i = 0; i < 2; i++)
            {
                // Each day row gets three reward slots. Its other empty fields, such as
                // lockedSprite, are filled by Scene.
                VipDayItem row = Scene<VipDayItem>(r => { r.slot1 = Scene<VipRewardSlot>(); r.slot2 = Scene<VipRewardSlot>(); r.slot3 = Scene<VipRewardSlot>(); });
                row.lockedSprite.SetActive(false); // a row locks once its day is claimed
                // A Label child is added under each row, and the print finds it by name.
                new GameObject("Label").AddComponent<UILabel>().transform.parent = row.transform;
                w.itemSlotList.Add(row);
            }
        });
        Host.Run(1);
        // Run after the window's first frame, so the rows' locked state is set from the VIP state
        // the print shows.
        vip.RefreshLocked();
        foreach (VipDayItem day in vip.itemSlotList)
            Console.WriteLine("VIP " + (LDGameState.VIP ? "on" : "off") + ", " + day.transform.Find("Label").GetComponent<UILabel>().text + ": " + day.slot1.count.text + " " + day.slot1.item.name + ", " + day.slot2.count.text + " " + day.slot2.item.name
                + ", " + day.slot3.count.text + " " + day.slot3.item.name + (day.lockedSprite.activeSelf ? ", locked" : ""));

        // Cloud backup: the account's worlds and characters go up, are changed here, and come back as they were uploaded.
        CharPrefs.Create("Hero").SetInt("Current Level", 7);
        // Saving writes the level 7 to disk before the saves are digested, so the digest holds the
        // state that goes up.
        CharPrefs.Current().Save();
        string saves = Path.Combine(Application.persistentDataPath, LDUtil.UserID);
        string uploaded = Digest(saves);
        SyncProfile cloud = Scene<SyncProfile>(s =>
        {
            s.downloadStatusOkBtn = new GameObject("Ok");
            s.downloadStatusOkBtn.AddComponent<BoxCollider>();
            Scene<DownLoadCD>(d =>
            {
                d.name = "DownloadBtn";
                d.transform.parent = s.transform;
                d.gameObject.AddComponent<UIButtonMessage>();
                d.displaytime = new GameObject("Time").AddComponent<UILabel>().gameObject.AddComponent<UIDisplayTime>();
            });
        });
        // The upload's status title is compared with a fixed text. RunUntil gives up after 10 s if
        // it never matches.
        cloud.SendMessage("UploadToCloud", cloud.gameObject);
        RunUntil(() => cloud.statusTitleText.text == "上传成功");
        // Deleting the start world and setting the level to 1 changes the saves, so a matching
        // digest after the download shows they were restored.
        Directory.Delete(Path.Combine(saves, "worlds", "start"), true);
        CharPrefs.Current().SetInt("Current Level", 1);
        CharPrefs.Current().Save();
        cloud.SendMessage("DownloadFromCloud");
        RunUntil(() => cloud.downloadStatusTitle.text == "下载成功");
        Console.WriteLine("cloud backup: " + cloud.statusTitleText.text + " " + cloud.LastUploadTime.text + ", " + cloud.downloadStatusTitle.text
            + "; saves as uploaded: " + (Digest(saves) == uploaded));

        // the cloud: the start world goes up through the world list to the store folder; a screenshot with the share link's QR code
        var boxit = new GameObject("Boxit").AddComponent<Boxit.BoxitClient>();
        IEnumerator link = boxit.Link(t => { }, e => { });
        // The link coroutine is run to its end on this thread instead of through frames.
        while (link.MoveNext()) { }
        var row = new GameObject("Row");
        new GameObject("Label").AddComponent<UILabel>().transform.parent = row.transform;
        var myWorlds = Scene<ListMyWorlds>(w => { w.client = boxit; w.template = row; });
        // Clicks the row whose label reads "start". Array.Find returns null when no such label
        // exists, which would throw here.
        myWorlds.OnClickItem(Array.Find(myWorlds.table.GetComponentsInChildren<UILabel>(), l => l.text == "start").transform.parent.gameObject);
        RunUntil(() => myWorlds.menuActions.confirmMessage != null);
        // Reads the uploaded zip's size. FileInfo.Length throws if the file was not written.
        Console.WriteLine(myWorlds.menuActions.confirmMessage + ": " + new FileInfo(Path.Combine(Boxit.BoxitClient.Store, "dropbox", "worlds", "start.zip")).Length + " bytes in " + Boxit.BoxitClient.Store);
        GameCommon.curQDType = EQDTYPE.ET_duowan;
        // Set before the picture window is made, since the comment above says only the phone build
        // shares.
        Application.platform = RuntimePlatform.Android; // a phone build: only it shares
        var pictureWindow = new GameObject("Picture window");
        pictureWindow.AddComponent<SharePicture>();
        var shots = Scene<HiResScreenShots>(s => { s.mainCamera = camera; s.logo = new Texture2D(90, 60); s.qrCodeWord = new Texture2D(60, 20); s.pictureWindow = pictureWindow.AddComponent<PictureWindow>(); });
        shots.takePictureSoundSourse.AddComponent<AudioSource>();
        shots.MakeScreenshot();
        // Waits until the picture window has a path to the saved screenshot.
        RunUntil(() => shots.pictureWindow.picturePath != null);
        Console.WriteLine("screenshot with the QR code of " + pictureWindow.GetComponent<SharePicture>().GetURLByQD() + ": " + shots.pictureWindow.picturePath);

        // The socket: the game's sign-in connected to it; the server's mail comes with the mail list.
        server?.Data.SendMail(Convert.ToInt32(LDUtil.UserID), 0, "system", "Welcome", "Your first reward", 100);
        BSClient client = BSClient.getInstance();
        // The ping is set to -1, so the wait only ends once a fresh ping has been measured and the
        // login has a result.
        client.ping = -1;
        RunUntil(() => client.ping >= 0 && LDLogin.getInstance().loginResult != null);
        Console.WriteLine("socket " + BSClient.ipaddress + ":" + BSClient.port + ", login: " + LDLogin.getInstance().loginResult?.isOk + ", ping: " + client.ping + " ms");
        // News is asked with a bare command, without the user id that Up sets.
        var news = (CMD_Server_GetNewsDown)Ask(CmdMaker.getUpCmd(CmdMaker.CMD_Server_GetNews));
        Console.WriteLine("news: " + news?.content);
        var mails = (CMD_Mail_GetMailListDown)Ask(Up(CmdMaker.CMD_Mail_GetMailList));
        // A timed-out or empty reply prints no mail lines instead of throwing.
        foreach (Mail_gml mail in mails?.Mail_gml_array ?? new List<Mail_gml>())
            Console.WriteLine("mail " + mail.mailId + " from " + mail.fromUserNickname + ": " + mail.title);
        // the dungeon's clock on the server: enter, a heartbeat a second later, exit
        var entry = (CMD_Instance_EntryInstanceDown)Ask(Up(CmdMaker.CMD_Instance_EntryInstance));
        // One second separates entry and heartbeat, so the remaining time the server reports can
        // count down between them.
        Thread.Sleep(1000);
        var beat = (CMD_Instance_HeartBeatDown)Ask(Up(CmdMaker.CMD_Instance_HeartBeat));
        var exit = (CMD_Instance_ExitInstanceDown)Ask(Up(CmdMaker.CMD_Instance_ExitInstance));
        Console.WriteLine("dungeon 0: entry " + entry?.isOk + " (" + entry?.remainTime + " s left), heartbeat " + beat?.isOk + " (" + beat?.remainTime
            + " s), exit " + exit?.isOk + " (" + exit?.remainTime + " s)");
        // The client is closed before the servers, and the ?. skips any server that was not
        // started here.
        client.disconnect();
        server?.Stop();
        web?.Stop();
        Body();
        Items();
        Spawning();
        Achievements();
    }

    // The player's body in a scene of its own (PlayingMobile): a creature's hit against armour, regeneration,
    // a talent level, death and a Revive Amulet, a Hardcore death.
    static void Body()
    {
        Application.LoadLevel("PlayingMobile");
        Host.Step(0.05f);
        // A Survival world in memory, changed to Hardcore later for the second death.
        TerrainLoader.GlobalPersistence = new MemoryWorldPersistence("body") { Mode = WorldMode.Survival };
        var go = new GameObject("Player") { tag = "Player" };
        // The player stays inactive until all its components are set, near the end of the setup.
        go.SetActive(false);
        var loader = new GameObject("Terrain").AddComponent<TerrainLoader>();
        loader.player = go.transform;
        loader.world.Stop();
        loader.world = new FakeWorld();
        new GameObject("Master").AddComponent<MasterDatabase>().terrain = loader;
        new GameObject("Items").AddComponent<InvDatabase>();
        new GameObject("Buffs").AddComponent<PlayerBuff>();
        new GameObject("Fade") { tag = "Fade" }.AddComponent<FadeDie>();
        new GameObject("PurchaseSounds") { tag = "PurchaseSounds" }.AddComponent<AudioSource>();
        var settings = new GameObject("Settings") { tag = "Settings" }.AddComponent<Inventory>();
        settings.dieGameObject = new GameObject("Die");
        var deathText = new GameObject("Text").AddComponent<UILabel>();
        deathText.transform.parent = new GameObject("Panel").transform;
        Transform path = deathText.transform.parent;
        // Each name becomes the parent of the chain so far, giving Die, NonRewardedPanel,
        // DeathPanel, CenterAnchor, Panel, Text from the top.
        foreach (string name in new[] { "CenterAnchor", "DeathPanel", "NonRewardedPanel" }) { path.parent = new GameObject(name).transform; path = path.parent; }
        path.parent = settings.dieGameObject.transform;
        settings.windows = new[] { settings.dieGameObject, settings.chargeOptionWindow = new GameObject("Charge") };
        settings.changeBuyGift = Scene<LDChangeBuyGift>(g => g.GiftItems = new List<GiftItem> { Scene<GiftItem>() }); // the VIP offer a free respawn may open

        var bag = new GameObject("Inventory") { tag = "Inventory" };
        bag.SetActive(false);
        var storage = bag.AddComponent<PlayerItemStorage>();
        storage.size = 10;
        var equipment = bag.AddComponent<InvEquipment>();
        equipment.size = 8;
        equipment.baseKey = 100;
        equipment.suitNames = new List<string>(); equipment.enabledSuits = new List<string>(); equipment.id = new List<int>();
        equipment.effectItems = new List<InvBaseItem>(); equipment.effects = new List<GameObject>();
        bag.AddComponent<SphereCollider>();
        var collector = bag.AddComponent<InventoryCollector>();
        collector.storage = new List<ItemStorage> { storage };
        collector.equipment = equipment;
        collector.dropItemLabels = new[] { New<UILabel>("Drop 1"), New<UILabel>("Drop 2"), New<UILabel>("Drop 3") };
        collector.deathButton = New<UILabel>("Death button");
        var list = bag.AddComponent<CharacterAttributeList>();
        // The dictionary pairs each identifier with a new attribute object and is turned into the
        // list of references the component holds.
        list.attributesReference = new Dictionary<InvStat.Identifier, CharacterAttribute>
        {
            { InvStat.Identifier.Health, New<CharacterAttributeScaled>("Health") }, { InvStat.Identifier.Mana, New<CharacterAttributeScaled>("Mana") },
            { InvStat.Identifier.Breath, New<CharacterAttributeScaled>("Breath") }, { InvStat.Identifier.Armor, New<CharacterAttributeMax>("Armor") },
            { InvStat.Identifier.LootDistance, New<CharacterAttributeMax>("Loot Distance") },
        }.Select(a => new CharacterAttributeList.Reference { id = a.Key, attribute = a.Value }).ToList();
        equipment.attributes = list;
        bag.SetActive(true);
        var health = list.GetScaled(InvStat.Identifier.Health);
        health.baseMaxValue = 100;
        list[InvStat.Identifier.Armor].baseMaxValue = 10;
        var vitality = New<TalentTier>("Vitality");
        vitality.modifiers = new CharacterAttributeModifierBase[] { New<ModifyAttributeAdd>("Vitality 1"), New<ModifyAttributeAdd>("Vitality 2") };
        // The modifier whose name ends in 1 adds 20 health, the other 40.
        foreach (ModifyAttributeAdd add in vitality.modifiers) { add.attribute = health; add.value = add.name.EndsWith("1") ? 20 : 40; }
        var talents = New<TalentRoot>("Talents");
        talents.attributes = list;
        talents.trees = new[] { New<TalentTree>("Tree") };
        talents.trees[0].talents = new[] { vitality };

        go.AddComponent<CharacterMotor>();
        go.AddComponent<AABBCharacterController>();
        go.AddComponent<TerrainAwareSpawner>().terrain = loader;
        var xp = go.AddComponent<Experience>();
        var player = go.AddComponent<PlayerHealth>();
        player.allergies = new Allergy.Effect[0];
        player.attributes = list;
        player.equipment = equipment;
        player.inventory = collector;
        player.settings = settings;
        player.soundSource = New<AudioSource>("Sound").gameObject;
        player.damageSounds = player.dieSounds = new[] { new AudioClip() };
        player.guiShaking = New<GUIShaking>("HUD");
        player.flying = go.AddComponent<FlyController>();
        player.mobManager = new GameObject("MOBManager") { tag = "MOBManager" };
        go.SetActive(true);
        // 205 frames run, then health is topped up, so the hit starts from full health.
        Host.Run(205);
        health.Recover();

        var goblin = new GameObject("Goblin(Clone)");
        goblin.SetActive(false);
        // The hit comes from an inactive goblin's Health, carrying the name a spawned copy has.
        player.Attacked(-30, goblin.AddComponent<Health>(), null);
        Console.WriteLine("a goblin hits for 30, armour 10: health " + health.value + " / " + health.maxValue);
        var regen = New<ModifyAttributeRegen>("Regeneration");
        regen.attribute = health;
        regen.value = 2;
        regen.Activate();
        // 100 frames are the 5 s the print reports, at 2 health a second.
        Host.Run(100);
        Console.WriteLine("5 s of regeneration at 2/s: health " + health.value);
        vitality.level++;
        talents.Refresh();
        // The level is raised, applied, then saved, and the print reads the saved value back from
        // the current character.
        talents.Save();
        Console.WriteLine("the Vitality talent at level " + vitality.level + ": max health " + health.maxValue + ", saved level " + CharPrefs.Current().GetInt("Vitality"));

        collector.Collect("Revive Amulet");
        // A 500 hit well above the 100 base health is meant to kill, with the amulet already in
        // the bag.
        player.GetAttacked(-500);
        Console.WriteLine("killed: dead " + player.IsDead() + ", death window open " + settings.dieGameObject.activeSelf);
        player.SendMessage("UseReviveAmulet");
        Console.WriteLine("Revive Amulet used: dead " + player.IsDead() + ", health " + health.value + ", amulets left " + collector.Count("Revive Amulet"));

        TerrainLoader.GlobalPersistence.Mode = WorldMode.Hardcore;
        // 250 experience is added and the level is read before the Hardcore death, so the print
        // shows what the death changed.
        xp.AddjustCurrentExperience(250);
        int level = xp.curLvl;
        Host.Run(205);
        player.GetAttacked(-500);
        // Levels are printed one higher than curLvl, alongside the death text's first line.
        Console.WriteLine("Hardcore death: level " + (level + 1) + " -> " + (xp.curLvl + 1) + " (" + deathText.text.Split('\n')[0] + ")");
        player.SendMessage("RespawnPlayer");
        Console.WriteLine("free respawn: dead " + player.IsDead() + ", stands at " + go.transform.position + ", the world's starting place (no bed has set a spawn point)");
    }

    class Broken : MonoBehaviour
    {
        /// <summary>
        /// Throws on every frame, giving ErrorEye an exception to log.
        /// </summary>
        void Update() { throw new InvalidOperationException("a broken script"); }
    }

    // A creature as its prefab holds it: health 30 with a name label, and a goblin's behaviour tree.
    static BehaviourController Creature(GameObject go)
    {
        // Health 30 and a goblin behaviour tree are set on components added to the given object.
        // It is expected to be inactive, so they start together when it is activated.
        var health = go.AddComponent<Health>();
        health.meshRender = go.AddComponent<MeshRenderer>();
        health.nameLabel = go.AddComponent<UnityEngine.UI.Text>();
        health.maxHealth = health.curHealth = 30;
        health.allergies = new Allergy.Effect[0];
        var ai = go.AddComponent<BehaviourController>();
        ai.tree = "MOB_GoblinBehaviour";
        ai.animation = go.AddComponent<Animation>();
        // The motor is fetched, not added here, so it has to be on the object by this point, or
        // the call throws NullReferenceException.
        go.GetComponent<AICharacterMotor>().movement.maxForwardSpeed = 3;
        return ai;
    }

    static T New<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    // An object of the scene with a T, its empty fields (objects, components, lists of 5) wired as the scene's are.
    static T Scene<T>(Action<T> wire = null) where T : MonoBehaviour
    {
        // Made inactive so wire and the filling below happen before any start-up code runs.
        var go = new GameObject(typeof(T).Name);
        go.SetActive(false);
        T c = go.AddComponent<T>();
        if (wire != null) wire(c);
        // Only public instance fields still null after wire are filled, so wire always wins. A
        // List of labels, for example, becomes five labels named after the field with 0 to 4
        // appended.
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
            if (f.GetValue(c) == null) f.SetValue(c, New(f.FieldType, f.Name));
        go.SetActive(true);
        return c;
    }

    static object New(Type t, string name)
    {
        if (t == typeof(GameObject)) return new GameObject(name);
        if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
        {
            var list = (IList)Activator.CreateInstance(t);
            // Up to five items are added. The loop stops at the first null from New, so a List of
            // a type New cannot make stays empty.
            for (int i = 0; i < 5 && New(t.GetGenericArguments()[0], name + i) is object item; i++) list.Add(item);
            return list;
        }
        // Types that are not components, or are abstract, give null, which leaves the field unset.
        if (!typeof(Component).IsAssignableFrom(t) || t.IsAbstract) return null;
        Component c = new GameObject(name).AddComponent(t);
        // An input gets its own label, since the login code writes its secret through input.label.
        if (c is UIInput input) input.label = new GameObject(name + "Label").AddComponent<UILabel>();
        return c;
    }

    // A command for the signed-in user (the commands' classes are the game's own, reached through CmdMaker).
    static BaseUpCMD Up(int id)
    {
        BaseUpCMD up = CmdMaker.getUpCmd(id);
        // userId is set by reflection on the command's concrete type. If that type has no public
        // userId field, GetField returns null and this throws.
        up.GetType().GetField("userId").SetValue(up, Convert.ToInt32(LDUtil.UserID));
        return up;
    }

    static BaseDownCMD Ask(BaseUpCMD up)
    {
        BaseDownCMD reply = null;
        // The reply callback only stores the reply; RunUntil then waits up to 10 s, and null comes
        // back on timeout, which is why callers use ?.
        BSClient.getInstance().AddToCommandList(up, d => reply = d);
        RunUntil(() => reply != null);
        return reply;
    }

    // The files of the account's worlds and characters and their MD5s.
    static string Digest(string folder)
    {
        // Files are sorted by path, so equal saves give equal strings whatever order the file
        // system lists them in. Directory.GetFiles throws if either folder is missing.
        return string.Join(" ", new[] { "worlds", "characters" }.SelectMany(f => Directory.GetFiles(Path.Combine(folder, f), "*", SearchOption.AllDirectories))
            .OrderBy(f => f).Select(f => Path.GetRelativePath(folder, f) + ":" + CharPrefs.GetMD5HashFromByte(File.ReadAllBytes(f))));
    }

    // Runs frames (at most 10 s) until done.
    static void RunUntil(Func<bool> done)
    {
        // 200 steps of 0.05 s give at most 10 s of game time. The 50 ms sleep per step also lets
        // other threads, such as the servers and the world's worker, make progress.
        for (int i = 0; i < 200 && !done(); i++) { Host.Step(0.05f); Thread.Sleep(50); }
    }

    static WeatherController.WeatherEffect Effect(string name)
    {
        var effect = new GameObject(name);
        effect.AddComponent<ParticleEmitter>();
        // The effect starts inactive, so the weather object decides when it shows.
        effect.SetActive(false);
        return new WeatherController.WeatherEffect { effect = effect };
    }

    /// <summary>Waits until the world's worker has done what is queued.</summary>
    static void Settle(IWorld world)
    {
        // An empty change set is queued with done.Set as its callback. The cast means only a
        // PriorityWorld can be passed.
        var done = new ManualResetEventSlim();
        ((PriorityWorld)world).Modify(new Dictionary<Vector3i, Block>(), done.Set);
        done.Wait();
    }
}
