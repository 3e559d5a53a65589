/*
 * Runs a SocketServer from ServerData.Load() and points the static BSClient at it, so these tests
 * exercise both the wire protocol and features that the server backs. The constructor starts the
 * server before the client is told its address and port, and Dispose tears things down in the
 * reverse order. Ask queues an up command on the client, then steps the game loop until its
 * callback has stored the down reply, which turns each feature check into a blocking round trip.
 * Set writes a public field by name, so a test can fill a command it only holds as BaseUpCMD.
 */
using System;
using System.Collections.Generic;
using EvdeRa;
using EvdeRa.Stream;
using Server;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ProtocolTests : GameTest, IDisposable
{
    /// <summary>
    /// The field initializer runs before the constructor body, so the server exists by the time
    /// Start is called.
    /// </summary>
    readonly SocketServer server = new SocketServer(ServerData.Load());

    public ProtocolTests()
    {
        // The client identifies itself as 1001, the same user the tests seed through
        // server.Data.User(1001).
        LDUtil.UserID = "1001";
        // Port 0 leaves the choice of port to the server, and server.Port reports that port back
        // to the client.
        server.Start(0);
        BSClient.ipaddress = "127.0.0.1";
        BSClient.port = server.Port;
    }

    public new void Dispose()
    {
        // The client disconnects before the server stops, and the base class is disposed only
        // after both.
        BSClient.getInstance().disconnect();
        server.Stop();
        base.Dispose();
    }

    /// <summary>
    /// GetField returns null for a misspelled or non-public field, so SetValue then throws and the
    /// test fails at that line.
    /// </summary>
    static void Set(object cmd, string field, object value) { cmd.GetType().GetField(field).SetValue(cmd, value); }

    static T Ask<T>(BaseUpCMD up) where T : BaseDownCMD
    {
        // The reply stays null until the client's callback runs, and StepUntil keeps stepping the
        // host until then. A down command of another type makes the cast throw inside the
        // callback.
        T reply = null;
        BSClient.getInstance().AddToCommandList(up, d => reply = (T)d);
        StepUntil(() => reply != null);
        return reply;
    }

    [Fact]
    public void EveryCommandsUpAndDownReadWhatTheOtherSideWrites()
    {
        // User 7 is given a mail so the mail-list reply for userId 7 has an entry to serialize,
        // not only an empty list.
        server.Data.SendMail(7, 0, "system", "Welcome", "hello", 5);
        // Each id below CONST_CMD_MAX is checked. An id without an up command must also have no
        // down command.
        for (int id = 0; id < CmdMaker.CONST_CMD_MAX; id++)
        {
            BaseUpCMD up = CmdMaker.getUpCmd(id);
            if (up == null) { Assert.Null(CmdMaker.getDownCmd(id)); continue; }
            // The null-conditional sets userId only on commands that declare that field.
            up.GetType().GetField("userId")?.SetValue(up, 7);
            var sent = new DataStream();
            up.RebuildCMD(sent);
            var request = new Body(sent.ToArray());
            byte[] reply = server.Answer(id, request);
            // Left of 0 means the server's reader consumed every byte the client wrote, no more
            // and no fewer.
            Assert.Equal(0, request.Left);

            var received = new DataStream();
            received.Write(reply, 0, reply.Length);
            received.startRead();
            BaseDownCMD down = CmdMaker.getDownCmd(id);
            down.AnalyzeCMD(received);
            // Nothing left unread means the client's AnalyzeCMD reads exactly what the server's
            // answer wrote for the same id.
            Assert.Equal(0, received.readableBytes());
            Assert.Equal(new[] { id, id }, new[] { up.CMDID, down.CMDID });
        }
    }

    [Fact]
    public void ShopBuyPaysTheConfigPriceFromTheHeldDiamondsAndIsRefusedWhenShort()
    {
        // With 100 diamonds held and a config price of 60, the first buy leaves 40. The second buy
        // asks for 60 again, which 40 cannot cover, so it is refused and the amount stays 40.
        server.Data.User(1001).Diamonds = 100;
        BSClient.getInstance().reconnect();
        BaseUpCMD configUp = CmdMaker.getUpCmd(CmdMaker.CMD_Shop_RequestConfig);
        Set(configUp, "userId", 1001);
        MsgShop item = Ask<CMD_Shop_RequestConfigDown>(configUp).MsgShop_array.Find(m => m.name == "GiftBagMaterials");
        Assert.Equal((60, 0), (item.price, item.costType));

        BaseUpCMD buy = CmdMaker.getUpCmd(CmdMaker.CMD_Shop_BuyProduct);
        // The request says price 1, yet the expected balance of 40 shows that the configured 60 is
        // what gets charged.
        Set(buy, "userId", 1001); Set(buy, "productName", item.name); Set(buy, "customOrderId", "c1"); Set(buy, "price", 1); Set(buy, "count", 1);
        var bought = Ask<CMD_Shop_BuyProductDown>(buy);
        Assert.Equal((1, 40, "GiftBagMaterials", "c1"), (bought.isOk, bought.curAmount, bought.productName, bought.customOrderId));
        var refused = Ask<CMD_Shop_BuyProductDown>(buy);
        Assert.Equal((0, 40), (refused.isOk, refused.curAmount));
    }

    [Fact]
    public void ClientConnectsPingsAndFetchesNewsAndMails()
    {
        server.Data.SendMail(1001, 0, "system", "Welcome", "hello", 100);
        BSClient client = BSClient.getInstance();
        // Resetting ping to -1 makes the next wait end only on a ping measured after this
        // reconnect.
        client.ping = -1;
        client.reconnect();
        StepUntil(() => client.ping >= 0);
        // A non-null loginResult shows that the reconnect also logged in, and the server marks
        // user 1001 online.
        StepUntil(() => LDLogin.getInstance().loginResult != null);
        Assert.True(server.Data.Users[1001].Online);

        var news = Ask<CMD_Server_GetNewsDown>(CmdMaker.getUpCmd(CmdMaker.CMD_Server_GetNews));
        Assert.Equal(server.Data.News, news.content);

        BaseUpCMD mailsUp = CmdMaker.getUpCmd(CmdMaker.CMD_Mail_GetMailList);
        Set(mailsUp, "userId", 1001);
        var mails = Ask<CMD_Mail_GetMailListDown>(mailsUp);
        Assert.Equal("Welcome", Assert.Single(mails.Mail_gml_array).title);
    }

    [Fact]
    public void BlockCoinBalanceComesFromTheServer()
    {
        // The server holds 250 coins, so the change event must report exactly that value from the
        // server.
        server.Data.User(1001).BlockCoins = 250;
        int changed = -1;
        BlockCoinManager.BlockCoinChangeDelegate onChange = v => changed = v;
        BlockCoinManager.OnChange += onChange;
        // OnChange is a static event, so the handler is removed in finally even when an assert
        // fails.
        try
        {
            // Clearing bInitedCoin makes InitCheckOnClick fetch the balance again rather than
            // treat it as already known.
            BlockCoinManager.bInitedCoin = false;
            BSClient.getInstance().reconnect();
            new GameObject("coins").AddComponent<BlockCoinManager>().InitCheckOnClick();
            StepUntil(() => changed == 250);
            Assert.Equal(250, BlockCoinManager.blockCoinCount);
            Assert.True(BlockCoinManager.bInitedCoin);
        }
        finally { BlockCoinManager.OnChange -= onChange; }
    }

    [Fact]
    public void ChatMessagesComeBackFromTheServer()
    {
        BSClient.getInstance().reconnect();
        var go = new GameObject("chat");
        ChatTest chat = go.AddComponent<ChatTest>();
        chat.MessageInput = go.AddComponent<InputField>();
        chat.MessageText = go.AddComponent<Text>();
        chat.MessageInput.text = "hello miners";
        chat.sendMessage();
        // The server's reply appears as the prefix 14265988 followed by the sent text, and the
        // next assert also expects the current year in the same text.
        StepUntil(() => chat.MessageText.text.Contains("14265988 : hello miners"));
        Assert.Contains(DateTime.Now.Year.ToString(), chat.MessageText.text);
    }

    [Fact]
    public void EventWorldOpensOnlyInItsTimeWindow()
    {
        var clock = new GameObject("clock");
        // The GameObject is inactive when the component is added, so Unity does not call its
        // Awake, and _instance is set by hand.
        clock.SetActive(false);
        LDTimeManager._instance = clock.AddComponent<LDTimeManager>();
        LDGameState.hasGetServerTime = true;
        var go = new GameObject("fuben");
        LDBFubenManager fuben = go.AddComponent<LDBFubenManager>();
        fuben.inventory = go.AddComponent<Inventory>();
        fuben.hintPrefab = new GameObject("hint");
        fuben.loadingScreen = new GameObject("loading");

        // At 20:50 the event world must stay shut: the fuben preference stays 0 and the Mineral
        // level is not loaded. At 20:35 it opens, so the window covers 20:35 but not 20:50.
        LDTimeManager._instance.syncTime(LDTimeManager.ConvertDataTimeToLong(DateTime.Today.AddHours(20).AddMinutes(50)));
        fuben.MineralWorld();
        // Sixty frames give a level load time to finish before loadedLevelName is checked.
        Host.Run(60);
        Assert.Equal(0, PlayerPrefs.GetInt("fuben"));
        Assert.NotEqual("Mineral", Application.loadedLevelName);

        LDTimeManager._instance.syncTime(LDTimeManager.ConvertDataTimeToLong(DateTime.Today.AddHours(20).AddMinutes(35)));
        fuben.MineralWorld();
        Host.Run(60);
        Assert.Equal(1, PlayerPrefs.GetInt("fuben"));
        Assert.Equal("Mineral", Application.loadedLevelName);
    }
}
