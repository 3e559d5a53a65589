/*
 * Runs the account, news, cloud sync, gift code, VIP order and daily reset flows against an
 * HttpServer and a SocketServer that live in this process. Both servers are started with port 0,
 * and the ports they report are read back. The constructor points the game at them through
 * GAME_SERVER_URL and the static BSClient address and port, and queues every Unity log message so
 * tests can wait for a notification. Each test builds its screen with Make and steps the host
 * until a condition holds. It then checks both the client state and server.Data. Dispose unhooks
 * the log and disconnects the client before it stops both servers.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Server;
using UnityEngine;
using Xunit;

/// <summary>The account screens, news, cloud backup and gift codes against the stand-in web server in this process.</summary>
public class AccountsTests : GameTest, IDisposable
{
    /// <summary>
    /// xUnit builds a new instance of the class for each test, so every test gets its own server
    /// and the data ServerData.Load returns. The tests seed users, orders and codes straight into
    /// server.Data.
    /// </summary>
    readonly HttpServer server = new HttpServer(ServerData.Load());
    readonly SocketServer socket; // a sign-in connects to it
    readonly ConcurrentQueue<string> log = new ConcurrentQueue<string>(); // the world's worker threads log too

    public AccountsTests()
    {
        server.Start(0);
        // The URL can only be built once Start(0) has bound the server, since the port comes from
        // server.Port afterwards.
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", "http://127.0.0.1:" + server.Port + "/");
        // The socket server shares server.Data, so a sign-in over the socket and the HTTP calls
        // see the same users.
        socket = new SocketServer(server.Data);
        socket.Start(0);
        // These BSClient fields are static and outlive the test, so every constructor overwrites
        // them with this test's socket port.
        BSClient.ipaddress = "127.0.0.1";
        BSClient.port = socket.Port;
        // Tests wait on exact whole messages with log.Contains. Dispose removes the handler so a
        // finished test's queue stops growing.
        Application.logMessageReceived += Log;
        // The login flag is static, so a test that signed in would otherwise leave the next one
        // signed in.
        AccountSystem.IsLogin = false;
    }

    void Log(string text, string stackTrace, LogType type) { log.Enqueue(text); }

    /// <summary>
    /// Declared with new in a class that lists IDisposable again, so this method is the one
    /// IDisposable calls. The log handler goes first, then the client is disconnected before the
    /// socket server it talks to is stopped, and base.Dispose runs last.
    /// </summary>
    public new void Dispose()
    {
        Application.logMessageReceived -= Log;
        BSClient client = UnityEngine.Object.FindObjectOfType<BSClient>();
        // A connection still being made is waited out with StepUntil before disconnect is called.
        if (client != null) { StepUntil(() => !client.s_needConnect); client.disconnect(); }
        socket.Stop();
        server.Stop();
        base.Dispose();
    }

    [Fact]
    public void AFreshStartRegistersSetsAPasswordAndTheNextStartLogsInWithTheStoredAccount()
    {
        // With IsLogin cleared and no account stored, the login screen registers a new account.
        // The ID it shows must match LDUtil.UserID, and the server marks that user registered.
        LoginView view = Make<LoginView>();
        StepUntil(() => AccountSystem.IsLogin);
        string id = LDUtil.UserID;
        Assert.Equal(id, view.currentAccountID.text);
        Assert.True(server.Data.Users[int.Parse(id)].Registered);
        // A new account has no password yet, so the screen offers the set-password panel.
        Assert.True(view.setSecretPanel.activeSelf);

        view.secretInput.label.text = view.secretVerifyInput.label.text = "secret7";
        // SetSecretFunc is called by name through SendMessage, as the screen's button would call
        // it, with both inputs carrying the same text.
        view.SendMessage("SetSecretFunc");
        StepUntil(() => LDUtil.Pwd == "secret7");

        // Host.Reset stands for a restart. IsLogin is static and is cleared again by hand so the
        // new screen signs in once more.
        Host.Reset();
        AccountSystem.IsLogin = false;
        view = Make<LoginView>();
        StepUntil(() => AccountSystem.IsLogin);
        Assert.Equal(id, view.currentAccountID.text);
        Assert.True(view.changeSecretBtn.activeSelf);
        // Only one user on the server shows that the second start signed in with the stored
        // account instead of registering another.
        Assert.Single(server.Data.Users);
    }

    [Fact]
    public void AWrongPasswordIsRefusedAndTheAccountStays()
    {
        LoginView view = Make<LoginView>();
        StepUntil(() => AccountSystem.IsLogin);
        string id = LDUtil.UserID;
        // server.Data.User with the next ID gives a second account, which the test then makes
        // registered.
        User other = server.Data.User(int.Parse(id) + 1);
        other.Registered = true;
        // The server's copy is the Base64 of the UTF-8 bytes of right1, and the test enters
        // wrong1.
        other.Password = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("right1"));

        view.changeAccountId.label.text = other.Id.ToString();
        view.changeAccountScret.label.text = "wrong1";
        view.SendMessage("ChangeAccountID");
        // The refusal shows only as a notify message in the log, so the test waits for that exact
        // text. The signed-in ID stays the first account's.
        StepUntil(() => log.Contains("Notify: 登录账号失败，请稍候再试"));
        Assert.Equal(id, LDUtil.UserID);
    }

    [Fact]
    public void TheAccountListLogsInWithAnAccountWithoutPasswordAndRefusesOneWithAPassword()
    {
        foreach (int id in new[] { 100001, 100002 })
        {
            User u = server.Data.User(id);
            u.Registered = true;
            u.Uid = LDUtil.UID;
        }
        // Only 100001 gets a stored password, any non-empty value.
        server.Data.Users[100001].Password = "cGFzczE=";
        // account_List is static, so it is cleared to keep a list left by an earlier test from
        // being shown.
        AccountSystem.account_List = null;
        // The slot template is built in code: one GameObject carrying the button key, a reference
        // to itself, the AccountDisplay and its label.
        UIAccountStorage storage = Make<UIAccountStorage>(s =>
        {
            var slot = new GameObject("slot");
            slot.AddComponent<UIAutoButtonKey>();
            slot.AddComponent<ReferenceObject>().reference = slot;
            s.template = s.newAccountTemplate = slot.AddComponent<AccountDisplay>();
            s.template.label = slot.AddComponent<UILabel>();
        });
        // The test waits for three slots. The listing also leaves 100001 as LDUtil.UserID.
        StepUntil(() => storage.slots.Count == 3);
        Assert.Equal("100001", LDUtil.UserID);

        // Slot 0 holds 100001, which has a password, so a click without one is refused with a
        // notify and no sign-in. Slot 1 holds 100002, which has none, so it signs in and becomes
        // the current user.
        storage.slots[0].GetComponent<AccountDisplay>().OnAccountClick();
        StepUntil(() => log.Contains("Notify: 账号或密码错误"));
        Assert.False(AccountSystem.IsLogin);
        storage.slots[1].GetComponent<AccountDisplay>().OnAccountClick();
        StepUntil(() => AccountSystem.IsLogin);
        Assert.Equal("100002", LDUtil.UserID);
    }

    [Fact]
    public void SavesMarkedForAnotherAccountAreWiped()
    {
        // Saves live under dataPath/<user ID>. The marker worlds/owner.dat holds the ID of the
        // account that owns them.
        LDUtil.UserID = "100001";
        string own = Path.Combine(dataPath, "100001");
        Directory.CreateDirectory(Path.Combine(own, "worlds/home"));
        Directory.CreateDirectory(Path.Combine(own, "characters"));
        File.WriteAllText(Path.Combine(own, "characters/Hero.chr"), "");
        File.WriteAllText(Path.Combine(own, "characters/config.dat"), "");
        File.WriteAllText(Path.Combine(own, "worlds/1.bin"), "another device");
        // The marker's name comes from this preference, set to owner to match the file written
        // next.
        UserDataPrefs.GetInstance().SetWorldDataName("owner");
        // A two-byte marker is too short to hold a four-byte ID, and with it the saves are kept,
        // as the next check shows.
        File.WriteAllBytes(Path.Combine(own, "worlds/owner.dat"), new byte[2]);
        Make<LDLocalUsrID>();
        // One 0.05 s step lets the LDLocalUsrID component run its check.
        Host.Step(0.05f);
        Assert.True(Directory.Exists(Path.Combine(own, "worlds/home")));
        // BitConverter writes the ID in the host's byte order. The marker now names 100002,
        // another account.
        File.WriteAllBytes(Path.Combine(own, "worlds/owner.dat"), BitConverter.GetBytes(100002));

        Make<LDLocalUsrID>();
        Host.Step(0.05f);
        Assert.False(Directory.Exists(Path.Combine(own, "worlds/home")));
        // Of the characters folder only config.dat survives; Hero.chr goes with the home world.
        Assert.Equal(new[] { "config.dat" }, Directory.GetFiles(Path.Combine(own, "characters")).Select(Path.GetFileName));
        // After the wipe the marker is rewritten with the current account, 100001.
        Assert.Equal(100001, BitConverter.ToInt32(File.ReadAllBytes(Path.Combine(own, "worlds/owner.dat"))));
    }

    [Fact]
    public void TheNewsWindowShowsTheServersNews()
    {
        // hasShowed is static; clearing it lets the news window show again in this process.
        MessageWindow.hasShowed = false;
        NewsWindows news = Make<NewsWindows>();
        // The content starts empty and is filled when the server's news arrives.
        StepUntil(() => news.content.text != "");
        Assert.Equal(server.Data.News, news.content.text);
    }

    /// <summary>A signed-in account with a world and a character on this device, uploaded from the cloud screen.</summary>
    SyncProfile UploadedSaves()
    {
        // 100001 is registered on the server and stored as the local user before the login screen
        // starts.
        server.Data.User(100001).Registered = true;
        LDUtil.UserID = "100001";
        new GameObject("Time").AddComponent<LDTimeManager>();
        Make<LoginView>();
        // Waits for both the sign-in and the time manager's static instance.
        StepUntil(() => AccountSystem.IsLogin && LDTimeManager._instance != null);
        Directory.CreateDirectory(Path.Combine(dataPath, "100001/worlds/home"));
        // The 5000 bytes of i*i cut to a byte give varied content, so a byte-for-byte match after
        // the round trip means something. For example, i = 16 gives 256 → 0 and i = 17 gives 289 →
        // 33.
        File.WriteAllBytes(Path.Combine(dataPath, "100001/worlds/home/chunk.dat"), Enumerable.Range(0, 5000).Select(i => (byte)(i * i)).ToArray());
        File.WriteAllText(Path.Combine(dataPath, "100001/worlds/home/seed.txt"), "1");
        Directory.CreateDirectory(Path.Combine(dataPath, "100001/characters"));
        // A tab-separated key and value, which CharPrefs later reads back as Current Level 7.
        File.WriteAllText(Path.Combine(dataPath, "100001/characters/Hero.chr"), "Current Level\t7");
        // SyncProfile's Ok button and its countdown child named DownloadBtn are wired by hand.
        SyncProfile sync = Make<SyncProfile>(s =>
        {
            s.downloadStatusOkBtn = new GameObject("Ok");
            s.downloadStatusOkBtn.AddComponent<BoxCollider>();
            Make<DownLoadCD>(d =>
            {
                d.name = "DownloadBtn";
                d.transform.parent = s.transform;
                d.gameObject.AddComponent<UIButtonMessage>();
                d.displaytime = new GameObject("Time").AddComponent<UILabel>().gameObject.AddComponent<UIDisplayTime>();
            });
        });
        // UploadToCloud is sent with the profile's own GameObject as its argument. Success is
        // known only from the status title text.
        sync.SendMessage("UploadToCloud", sync.gameObject);
        StepUntil(() => sync.statusTitleText.text == "上传成功");
        return sync;
    }

    [Fact]
    public void TheSavesGoUpToTheCloudAndComeBackByteForByte()
    {
        SyncProfile sync = UploadedSaves();
        string world = Path.Combine(dataPath, "100001/worlds/home/chunk.dat"), hero = Path.Combine(dataPath, "100001/characters/Hero.chr");
        byte[] uploaded = File.ReadAllBytes(world);
        // The local world is damaged and the character deleted, so the download has something to
        // restore.
        File.WriteAllBytes(world, new byte[] { 9 });
        File.Delete(hero);

        sync.SendMessage("DownloadFromCloud");
        StepUntil(() => sync.downloadStatusTitle.text == "下载成功");
        Assert.Equal(uploaded, File.ReadAllBytes(world));
        Assert.Equal("Current Level\t7", File.ReadAllText(hero));
        // The download keeps the local copy it replaced under backup/, here the one-byte world.
        Assert.Equal(new byte[] { 9 }, File.ReadAllBytes(Path.Combine(dataPath, "100001/backup/worlds/home/chunk.dat")));

        // eight hours later, the download window's restore, with that backup still there
        server.Data.Users[100001].LastDownload = 0;
        DownloadWorld download = Make<DownloadWorld>();
        File.WriteAllBytes(world, new byte[] { 8 });
        download.SendMessage("DownloadFromCloudDir");
        // The title is read only once isStatusPanelUpdate turns false. The world written as {8} is
        // back to the uploaded bytes.
        StepUntil(() => !download.isStatusPanelUpdate);
        Assert.Equal("下载成功", download.downloadStatusTitle.text);
        Assert.Equal(uploaded, File.ReadAllBytes(world));
    }

    [Fact]
    public void OneWorldOfTheCloudBackupIsDownloaded()
    {
        UploadedSaves();
        string world = Path.Combine(dataPath, "100001/worlds/home/chunk.dat");
        byte[] uploaded = File.ReadAllBytes(world);
        // Both local folders are removed, so only the cloud copy can bring them back.
        Directory.Delete(Path.Combine(dataPath, "100001/worlds/home"), true);
        Directory.Delete(Path.Combine(dataPath, "100001/characters"), true);
        bool listed = false;
        // The callback only marks that Login ran, so the test also waits for the first entries of
        // serverWorldList and serverCharacterList.
        AccountModel.GetInstance().Login(() => listed = true, null);
        StepUntil(() => listed && AccountModel.GetInstance().serverWorldList[0] == "home" && AccountModel.GetInstance().serverCharacterList[0] == "Hero");
        DownloadWorld download = Make<DownloadWorld>();
        // Each button is put under an object named 0, matching index 0 of the server lists checked
        // above.
        download.downloadBtns[0].transform.parent = new GameObject("0").transform;
        download.downloadCharacterBtns[0].transform.parent = new GameObject("0").transform;

        download.SendMessage("DownloadBtnClick", download.downloadBtns[0]);
        StepUntil(() => download.downloadStatusTitle.text == "下载成功");
        Assert.Equal(uploaded, File.ReadAllBytes(world));
        // The world manager lists the downloaded home world again.
        Assert.Contains(download.worldManager.List(), w => w.name == "home");
        download.SendMessage("DownloadCharacterBtnClick", download.downloadCharacterBtns[0]);
        StepUntil(() => download.downloadStatusTitle.text == "下载成功");
        // DefaultCharacter picks the character CharPrefs.Current reads, so the restored Hero gives
        // level 7.
        PlayerPrefs.SetString("DefaultCharacter", "Hero");
        Assert.Equal(7, CharPrefs.Current().GetInt("Current Level"));
    }

    [Theory]
    [InlineData(false)] // the server's copy was damaged: its MD5 does not match
    [InlineData(true)] // the MD5 matches but the zip is broken: the old saves come back from backup/
    public void ABadDownloadLeavesTheOldSaves(bool md5Matches)
    {
        SyncProfile sync = UploadedSaves();
        User u = server.Data.Users[100001];
        // Keeping only the first half of the backup bytes breaks the archive.
        u.Backup = u.Backup.Take(u.Backup.Length / 2).ToArray();
        // Only when md5Matches is the stored MD5 recomputed over the cut bytes, so the hash check
        // passes and the unzip fails. In the other case the hash of the full upload no longer
        // matches.
        if (md5Matches) u.BackupMd5 = CharPrefs.GetMD5HashFromByte(u.Backup);
        string world = Path.Combine(dataPath, "100001/worlds/home/chunk.dat");
        File.WriteAllBytes(world, new byte[] { 9 });

        sync.SendMessage("DownloadFromCloud");
        StepUntil(() => sync.downloadStatusTitle.text == "下载失败");
        Assert.Equal(new byte[] { 9 }, File.ReadAllBytes(world));
        Assert.True(File.Exists(Path.Combine(dataPath, "100001/characters/Hero.chr")));
        // A hash mismatch leaves no backup folder. The broken zip brings the old saves back from
        // it and the folder stays.
        Assert.Equal(md5Matches, Directory.Exists(Path.Combine(dataPath, "100001/backup")));
    }

    [Fact]
    public void AGiftCodeGrantsItsItemsOnceAndAShortCodeIsRefused()
    {
        LDUtil.UserID = "100001";
        // The item database, inventory settings, tagged player and bag are the objects the gift
        // reward goes into. The exchange gets the collector directly.
        new GameObject("LDUtil").AddComponent<LDUtil>();
        new GameObject("Items").AddComponent<InvDatabase>();
        new GameObject("Settings").AddComponent<Inventory>().exchangeItemView = new GameObject("Exchange");
        new GameObject("Player").tag = "Player";
        var collector = new GameObject("Inventory").AddComponent<InventoryCollector>();
        collector.storage = new List<ItemStorage> { new GameObject("Bag").AddComponent<PlayerItemStorage>() };
        LDExchange exchange = Make<LDExchange>(e => e.inventoryCollector = collector);

        // NEWPLAY has 7 characters against the 10 of NEWPLAYER8. The length check answers at once,
        // with no stepping, and the code stays unused.
        exchange.DuiHuanLabel.text = "NEWPLAY";
        exchange.ButtonClick();
        Assert.Contains("Notify: 兑换码长度不符!", log);
        Assert.Null(server.Data.GiftCodes["NEWPLAYER8"].UsedBy);

        exchange.DuiHuanLabel.text = "NEWPLAYER8";
        exchange.ButtonClick();
        StepUntil(() => log.Contains("Notify: 领取成功!"));
        // The code grants 5 Bread and 50 diamonds.
        Assert.Equal(5, collector.Count("Bread", 0));
        Assert.Equal(50, DiamondManager.value);
        // The same code a second time is refused as used, and the bread count stays 5.
        exchange.ButtonClick();
        StepUntil(() => log.Contains("Notify: 此兑换码已经使用过!"));
        Assert.Equal(5, collector.Count("Bread", 0));
    }

    [Fact]
    public void AReportedVipOrderCountsOnceTheServerFinishedItAndTheNextSignInReadsItBack()
    {
        server.Data.User(100001).Registered = true;
        LDUtil.UserID = "100001";
        new GameObject("LDUtil").AddComponent<LDUtil>();
        Inventory inventory = new GameObject("Settings").AddComponent<Inventory>();
        inventory.purchaseVipSuccessWindow = new GameObject("Success");
        inventory.purchaseVipDefeatedWindow = new GameObject("Defeated");
        inventory.purchaseVipSuccessWindow.SetActive(false);
        inventory.purchaseVipDefeatedWindow.SetActive(false);
        AddVIP vip = new GameObject("VIP").AddComponent<AddVIP>();
        // NetPay for the VIP type logs a payment failure notify at once.
        new GameObject("SDKService").AddComponent<SDKService>().NetPay((int)GameCommon.payType.VIP);
        Assert.Contains("Notify: Payment failed", log);

        // ReportPaid with no finished order on the server ends in the failure window and no VIP.
        CarrierBilling.ReportPaid();
        StepUntil(() => inventory.purchaseVipDefeatedWindow.activeSelf);
        Assert.False(inventory.purchaseVipSuccessWindow.activeSelf || LDGameState.VIP);

        // The server now holds this order with status 1 for 100001, and the next VIPSetPay
        // succeeds.
        server.Data.Orders[LDGameState.Orderid] = new Order { OrderId = LDGameState.Orderid, UserId = 100001, Status = 1 };
        vip.VIPSetPay();
        StepUntil(() => inventory.purchaseVipSuccessWindow.activeSelf);
        Assert.True(LDGameState.VIP);
        Assert.Equal(1, LDDailyAwards.currentVIPDay);

        LDDailyAwards.Valid = false; // the next start knows only what its sign-in answers
        LDDailyAwards.currentVIPDay = 0;
        // A new sign-in with empty credentials; the VIP flag and day count must come back from the
        // server's answer.
        AccountSystem.GetInstance().Login(table => { }, "", "");
        StepUntil(() => LDGameState.VIP && server.Data.Users[100001].Online);
        Assert.Equal(1, LDDailyAwards.currentVIPDay);
    }

    [Fact]
    public void ANewServerDayClearsTheDailyOffersOnceAndTheSameDayDoesNot()
    {
        // The stored reset date is yesterday's local date in yyyy-MM-dd, so the first server time
        // starts a new day.
        PlayerPrefs.SetString("EveryDayInitDate", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
        playerPrefManager.saveBoolData(PlayerPrefEnums.PlayerPref_GJLB_Day, true);
        GameObject clock = new GameObject("Time");
        clock.AddComponent<LDTimeManager>();
        // hasGetServerTime turns true once the time is fetched, and by then the GJLB day flag is
        // cleared.
        StepUntil(() => LDGameState.hasGetServerTime);
        Assert.False(playerPrefManager.getBoolData(PlayerPrefEnums.PlayerPref_GJLB_Day));

        playerPrefManager.saveBoolData(PlayerPrefEnums.PlayerPref_GJLB_Day, true);
        // Clearing the flag and toggling the clock's object makes it fetch the time again. The
        // stored date is now today's, so the flag set above survives.
        LDGameState.hasGetServerTime = false;
        clock.SetActive(false);
        clock.SetActive(true);
        StepUntil(() => LDGameState.hasGetServerTime);
        Assert.True(playerPrefManager.getBoolData(PlayerPrefEnums.PlayerPref_GJLB_Day));
    }
}
