/*
 * Runs an end-to-end test of a timed dungeon instance against a local socket server and a local
 * HTTP server that share one ServerData. The constructor starts both, then points the client at
 * them through BSClient's static address and port and the GAME_SERVER_URL environment variable;
 * Dispose stops them again. The test builds the scene objects the InstanceLoader needs, fetches
 * the instance times, enters the Mines, lets heartbeats count the time down, then exits and checks
 * that the home world is back.
 */
using System;
using System.IO;
using Server;
using Syravia.Terrain.chunk;
using UnityEngine;
using Xunit;

/// <summary>
/// IDisposable is listed again so that the interface maps to this class's Dispose instead of
/// GameTest's non-virtual one.
/// </summary>
public class DungeonTests : GameTest, IDisposable
{
    readonly ServerData data = ServerData.Load();
    readonly SocketServer socket;
    readonly HttpServer web;

    public DungeonTests()
    {
        // "1001" must match the data.Users[1001] key and the "1001" folder under dataPath that the
        // test checks later.
        LDUtil.UserID = "1001";
        socket = new SocketServer(data);
        socket.Start(0);
        web = new HttpServer(data);
        web.Start(0);
        BSClient.ipaddress = "127.0.0.1";
        BSClient.port = socket.Port;
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", "http://127.0.0.1:" + web.Port + "/");
    }

    /// <summary>
    /// `new` hides GameTest.Dispose; base.Dispose is called last so the scene and data folder are
    /// reset only after both servers have stopped.
    /// </summary>
    public new void Dispose()
    {
        BSClient.getInstance().disconnect();
        socket.Stop();
        web.Stop();
        // Clearing the variable keeps a later test from aiming at a server that is no longer
        // running.
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
        base.Dispose();
    }

    [Fact]
    public void DungeonEntryHeartbeatsAndTimeOutBackToTheMainWorld()
    {
        // With a single second allowed, the heartbeat countdown reaches 0 well within StepUntil's
        // limit of 1500 steps.
        data.InstanceSeconds[0] = 1;
        var terrain = new GameObject("Terrain") { tag = "Terrain" };
        terrain.AddComponent<WorldManager>();
        UnityEngine.Object.DontDestroyOnLoad(terrain);
        // A file-backed "home" world under the user's folder, which WorldManager is expected to
        // reload after the dungeon.
        new FSWorldPersistence(new DirectoryInfo(Path.Combine(dataPath, "1001", "worlds", "home")), "home");
        PlayerPrefs.SetString("DefaultWorld", "home");
        new GameObject("Player") { tag = "Player" };
        new GameObject("clock").AddComponent<LDTimeManager>();
        new GameObject("Inventory").AddComponent<Inventory>();
        InstanceLoader loader = new GameObject("InstanceLoader").AddComponent<InstanceLoader>();
        loader.logoTextures = new Texture[0];
        loader.loadingbar = new GameObject("LoadingBar");
        BSClient.getInstance().reconnect();

        loader.getInstanceTimes();
        StepUntil(() => loader.instanceStatus == InstanceLoader.InstanceStatus.Status_GetTimeResult);
        // The server reports the one second set above.
        Assert.Equal(1, loader.instanceDatas[0].remainSecond);

        loader.loadInstance(InstanceLoader.InstanceMode.Mines);
        StepUntil(() => loader.instanceStatus == InstanceLoader.InstanceStatus.Status_HeartBeat);
        Assert.Equal("PlayingMobileMines", Application.loadedLevelName);
        Assert.True(File.Exists(Path.Combine(dataPath, "1001", "Mines", "seed.txt")));
        StepUntil(() => loader.instanceDatas[0].remainSecond == 0);

        // Exiting is expected to return to PlayingMobile with "home" loaded and the server holding
        // no entry time for the user in instance 0.
        loader.ExitMnies();
        StepUntil(() => Application.loadedLevelName == "PlayingMobile");
        Assert.Equal("home", WorldManager.loadedWorldName);
        Assert.Null(data.Users[1001].InstanceSince[0]);
    }
}
