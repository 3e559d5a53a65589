/*
 * Tests for cloud world sync and screenshot sharing. Each test drives the game components frame by
 * frame through Host, with GAME_CLOUD_PATH pointing the cloud store at a folder under dataPath.
 * Worlds uploaded from one list are downloaded through another and compared byte for byte. A
 * corrupted archive must leave the local copy alone, and account sync must mirror files in both
 * directions. The screenshot test decodes the PNG by hand and reads its QR code. The share test
 * runs a local HttpServer and counts reward answers through the log.
 */
using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Boxit;
using Server;
using UnityEngine;
using Xunit;
using ZXing;

/// <summary>Cloud folder sync of worlds (the Boxit stand-in's store folder) and screenshot-and-share.</summary>
public class CloudTests : GameTest, IDisposable
{
    /// <summary>
    /// Because the class names IDisposable again, the interface maps to this method rather than the
    /// base one. It puts back the channel, platform, share status and server URL that tests change,
    /// then chains to base.Dispose.
    /// </summary>
    public new void Dispose()
    {
        GameCommon.curQDType = EQDTYPE.ET_none;
        Application.platform = RuntimePlatform.LinuxPlayer;
        UmengShare.statusCode = UmengShare.NotShared;
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
        base.Dispose();
    }

    static GameObject Row(UITable table, string name)
    {
        // Returns the parent of the first label whose text equals name, which is the row object
        // OnClickItem expects. First throws if no row carries that text yet.
        return table.GetComponentsInChildren<UILabel>().First(l => l.text == name).transform.parent.gameObject;
    }

    static BoxitClient Linked()
    {
        // Links a client synchronously by draining its Link enumerator with MoveNext until it
        // ends. The token and error callbacks are ignored.
        var client = new GameObject("client").AddComponent<BoxitClient>();
        IEnumerator link = client.Link(t => { }, e => { });
        while (link.MoveNext()) { }
        return client;
    }

    [Fact]
    public void TheZipSyncOnlyAsksForTheFullVersion()
    {
        Environment.SetEnvironmentVariable("GAME_CLOUD_PATH", Path.Combine(dataPath, "store"));
        Directory.CreateDirectory(Path.Combine(Application.persistentDataPath, "worlds", "castle"));
        var menu = new GameObject("menu").AddComponent<MenuActions>();
        SynchronizeZip sync = Make<SynchronizeZip>(s => { s.client = Linked(); s.actions = menu; s.fillLevel = new GameObject("fill").AddComponent<UIFilledSprite>(); });

        sync.SendMessage("Sync");
        // Ten frames give the sync time to reach its prompt.
        Host.Run(10);

        Assert.StartsWith("If you purchase the full version", menu.confirmMessage);
        // The prompt comes instead of any sync, so the store folder is never created.
        Assert.False(Directory.Exists(Path.Combine(dataPath, "store")));
    }

    [Fact]
    public void AnUploadedWorldDeletedLocallyComesBackByteForByte()
    {
        string store = Path.Combine(dataPath, "store");
        Environment.SetEnvironmentVariable("GAME_CLOUD_PATH", store);
        string world = Path.Combine(Application.persistentDataPath, "worlds", "castle");
        Directory.CreateDirectory(Path.Combine(world, "chunks"));
        // The byte cast wraps modulo 256, so the content varies. For example, i = 40 gives 280,
        // which becomes 24.
        byte[] chunk = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray();
        File.WriteAllBytes(Path.Combine(world, "chunks", "0_0.data"), chunk);
        File.WriteAllBytes(Path.Combine(world, "level.data"), new byte[] { 1, 2, 3 });

        BoxitClient client = Linked();
        var menu = new GameObject("menu").AddComponent<MenuActions>();
        var template = new GameObject("row");
        new GameObject("label").AddComponent<UILabel>().transform.parent = template.transform;

        ListMyWorlds mine = Make<ListMyWorlds>(l => { l.client = client; l.menuActions = menu; l.template = template; l.myWindow = new GameObject("mine"); l.table = new GameObject("table").AddComponent<UITable>(); });
        mine.OnClickItem(Row(mine.table, "castle"));
        // The confirm message appears once the upload finishes, and it is used here as the done
        // signal.
        StepUntil(() => menu.confirmMessage != null);
        // The upload lands as a single zip per world under dropbox/worlds in the store.
        Assert.True(File.Exists(Path.Combine(store, "dropbox", "worlds", "castle.zip")));

        Directory.Delete(world, true);
        ListAvailableWorlds cloud = Make<ListAvailableWorlds>(l => { l.client = client; l.menuActions = menu; l.template = template; l.dropboxLogin = new GameObject("login").AddComponent<DropboxLogin>(); l.table = new GameObject("table").AddComponent<UITable>(); });
        // The cloud list fills asynchronously, so the test waits for the castle row before
        // clicking it.
        StepUntil(() => cloud.table.GetComponentsInChildren<UILabel>().Any(l => l.text == "castle"));
        cloud.OnClickItem(Row(cloud.table, "castle"));
        // level.data reappearing marks the download as unpacked.
        StepUntil(() => File.Exists(Path.Combine(world, "level.data")));

        Assert.Equal(chunk, File.ReadAllBytes(Path.Combine(world, "chunks", "0_0.data")));
        Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(world, "level.data")));

        // a broken cloud copy leaves the local world as it was
        File.WriteAllBytes(Path.Combine(store, "dropbox", "worlds", "castle.zip"), new byte[] { 1, 2 });
        cloud.OnClickItem(Row(cloud.table, "castle"));
        Host.Run(30);
        // Thirty frames are enough for the restore to run; the chunk file must still hold the
        // earlier bytes.
        Assert.Equal(chunk, File.ReadAllBytes(Path.Combine(world, "chunks", "0_0.data")));
    }

    [Fact]
    public void TheSyncMirrorsTheSignedInAccountsWorldsBothWays()
    {
        string store = Path.Combine(dataPath, "store", "sandbox", "worlds", "castle");
        Environment.SetEnvironmentVariable("GAME_CLOUD_PATH", Path.Combine(dataPath, "store"));
        // The user id decides the local folder, here dataPath/100001/worlds.
        LDUtil.UserID = "100001";
        string world = Path.Combine(dataPath, "100001", "worlds", "castle");
        Directory.CreateDirectory(world);
        File.WriteAllBytes(Path.Combine(world, "level.data"), new byte[] { 1 });
        Synchronize sync = Make<Synchronize>(s => { s.client = new GameObject("client").AddComponent<BoxitClient>(); s.fillLevel = new GameObject("fill").AddComponent<UIFilledSprite>(); s.indicator = new GameObject("busy"); });

        sync.SendMessage("Sync");
        // The fill sprite reaching 1 is treated as the end of a sync pass.
        StepUntil(() => sync.fillLevel.fillAmount == 1f);
        // After the first pass the remote world folder holds exactly the one local file.
        Assert.Equal(new[] { "level.data" }, Directory.GetFiles(store).Select(Path.GetFileName));

        Directory.Delete(world, true);
        // With the local world gone and the remote file changed to {2}, the second pass has to
        // pull rather than push.
        File.WriteAllBytes(Path.Combine(store, "level.data"), new byte[] { 2 });
        sync.SendMessage("Sync");
        // Waiting for the busy indicator to hide as well ensures the download has finished
        // writing.
        StepUntil(() => sync.fillLevel.fillAmount == 1f && !sync.indicator.activeSelf);
        Assert.Equal(new byte[] { 2 }, File.ReadAllBytes(Path.Combine(world, "level.data")));
    }

    static PictureWindow Window()
    {
        // SharePicture sits on the same object as PictureWindow so GetComponent finds it. One
        // share description is enough for the tests.
        var go = new GameObject("picture");
        go.AddComponent<SharePicture>();
        PictureWindow window = go.AddComponent<PictureWindow>();
        window.shareDescArray = new[] { "share" };
        return window;
    }

    [Fact]
    public void TheScreenshotsQrCodeDecodesToTheShareUrl()
    {
        GameCommon.curQDType = EQDTYPE.ET_duowan;
        Application.platform = RuntimePlatform.Android;
        PictureWindow window = Window();
        var camera = new GameObject("camera");
        camera.AddComponent<Camera>();
        var sound = new GameObject("sound");
        sound.AddComponent<AudioSource>();
        HiResScreenShots shots = new GameObject("shots").AddComponent<HiResScreenShots>();
        shots.mainCamera = camera; shots.takePictureSoundSourse = sound; shots.pictureWindow = window;
        shots.logo = new Texture2D(30, 30); shots.qrCodeWord = new Texture2D(60, 20);

        shots.MakeScreenshot();
        StepUntil(() => window.picturePath != null);

        byte[] png = File.ReadAllBytes(window.picturePath);
        Assert.StartsWith(Path.GetFullPath(GameCommon.s_DCIM_Path), Path.GetFullPath(window.picturePath));
        // The stand-in writes 8-bit RGB rows, each with filter 0, in one IDAT chunk after IHDR.
        int width = png[16] << 24 | png[17] << 16 | png[18] << 8 | png[19], height = png[20] << 24 | png[21] << 16 | png[22] << 8 | png[23];
        // 33 is the 8-byte signature plus IHDR's 25 bytes (length, type, 13 data bytes, CRC). The
        // IDAT length is read big-endian from there.
        int idat = 8 + 25, length = png[idat] << 24 | png[idat + 1] << 16 | png[idat + 2] << 8 | png[idat + 3];
        var rows = new MemoryStream();
        // Compressed data starts 8 bytes into the chunk, after its length and type. ZLibStream
        // consumes the zlib header itself.
        new ZLibStream(new MemoryStream(png, idat + 8, length), CompressionMode.Decompress).CopyTo(rows);
        // Each row is width * 3 bytes led by one filter byte, so indices divisible by the stride
        // are dropped. For width 100 the stride is 301, dropping indices 0, 301, 602 and so on.
        byte[] rgb = rows.ToArray().Where((b, i) => i % (width * 3 + 1) != 0).ToArray();

        // The QR code is decoded from the raw RGB24 pixels.
        Result qr = new BarcodeReaderGeneric().Decode(new RGBLuminanceSource(rgb, width, height, RGBLuminanceSource.BitmapFormat.RGB24));
        // The code must carry the URL SharePicture builds for the current channel.
        Assert.Equal(window.GetComponent<SharePicture>().GetURLByQD(), qr.Text);
    }

    [Fact]
    public void TheThirdShareOfADayPaysNothing()
    {
        var server = new HttpServer(ServerData.Load());
        // Port 0 lets the OS pick a free port, which Port then reports for the URL.
        server.Start(0);
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", "http://127.0.0.1:" + server.Port + "/");
        // The "hero" profile holds the ShareCount checked at the end.
        CharPrefs.Create("hero");
        SharePicture share = Window().GetComponent<SharePicture>();

        // While the share status is NotShared, a share earns nothing.
        share.ShareToQQ();
        Host.Run(20);
        Assert.Equal(0, DiamondManager.value);

        int answered = 0;
        // Each server answer is seen as a log line containing "share rewards".
        Application.LogCallback log = (text, stack, type) => { if (text.Contains("share rewards")) answered++; };
        Application.logMessageReceived += log;
        // A status of 200 makes later shares count as done.
        UmengShare.statusCode = 200;
        for (int i = 1; i <= 3; i++)
        {
            share.ShareToQQ();
            // Each share waits for its own answer before the next starts. The lambda reads i
            // inside the same iteration, so it sees the current value.
            StepUntil(() => answered == i);
        }
        Application.logMessageReceived -= log;
        server.Stop();

        // Only the first two answered shares pay: 20 diamonds in all, with the count stopping at
        // 2.
        Assert.Equal(20, DiamondManager.value);
        Assert.Equal(2, CharPrefs.Current().GetInt("ShareCount", 0));
    }
}
