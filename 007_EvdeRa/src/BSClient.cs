/*
 * Keeps one TCP connection to the game server and moves typed commands between game code and the
 * socket. A connect thread opens the socket, and FixedUpdate or reconnect starts that work through
 * the ConnectToServer coroutine. A read thread splits incoming bytes into length-prefixed frames
 * and decodes each into a BaseDownCMD subclass. A write thread batches queued BaseUpCMD objects
 * into frames and adds a ping about once a second. Two lock-guarded lists hand commands between
 * these threads and the main thread, where FixedUpdate runs the callback registered for each
 * command id. Each up/down class pair below writes or reads one command body in a fixed field
 * order.
 */
using UnityEngine;
using System.Collections;
using System.Threading;
using System.Net.Sockets;
using System;
using EvdeRa;
using EvdeRa.Stream;
using System.IO;
using System.Collections.Generic;

public class BSClient : MonoBehaviour
{
    /// <summary>
    /// Server host, taken from GAME_SOCKET_HOST or a fixed fallback. setIpPort replaces it at
    /// runtime. The connect thread reads it on every attempt, so a change applies to the next
    /// socket it builds. FixedUpdate does nothing while this is empty.
    /// </summary>
    public static string ipaddress = Environment.GetEnvironmentVariable("GAME_SOCKET_HOST") ?? "server.example";

    /// <summary>
    /// Port from GAME_SOCKET_PORT. int.Parse throws if the variable holds non-numeric text, and
    /// that surfaces when the class is first initialized.
    /// </summary>
    public static   int port = int.Parse(Environment.GetEnvironmentVariable("GAME_SOCKET_PORT") ?? "10086");
    /**
    * 接收消息缓冲区大小
    **/
    private byte[] data = new byte[1024];

    /**
    * 消息临时存储
    **/
    private string message = System.String.Empty;

    /// <summary>
    /// The connect thread creates, replaces and closes this socket. getMessageFromServer and
    /// disconnect also close and null it. For that reason the write thread copies it into a local
    /// before each use.
    /// </summary>
    private Socket clientSocket = null;
    /**
     网络连接线程
    **/
    private Thread connectThread;
    /// <summary>
    ///  网络读线程
    /// </summary>
    private Thread readThread;

    /// <summary>
    /// 网络写线程
    /// </summary>
    private Thread writeThread;

    /// <summary>
    /// Guards s_RecvBuff, which the read thread fills with decoded commands and FixedUpdate drains.
    /// </summary>
    private static object readLock = new object();

    /// <summary>
    /// Guards s_SendBuff, which AddToCommandList fills and the write thread empties. The write
    /// thread also holds this lock while it adds a heartbeat.
    /// </summary>
    private static object writeLock = new object();

    /// <summary>
    /// Decoded server commands waiting for the main thread.
    /// </summary>
    private static List<BaseDownCMD> s_RecvBuff = new List<BaseDownCMD>();
    /// <summary>
    /// Outgoing commands waiting for the write thread.
    /// </summary>
    private static List<BaseUpCMD> s_SendBuff = new List<BaseUpCMD>();

    /// <summary>
    /// Main-thread working copy. FixedUpdate moves everything here under the lock, then runs
    /// callbacks without holding readLock. The read thread is therefore never blocked while
    /// callbacks run.
    /// </summary>
    private static List<BaseDownCMD> s_TempRecvBuff = new List<BaseDownCMD>();
    /// <summary>
    /// Write thread's batch for one SendMessage call. It is cleared after every send attempt, so
    /// commands in a failed send are not retried.
    /// </summary>
    private static List<BaseUpCMD> s_TempSendBuff = new List<BaseUpCMD>();

    private static DataStream s_MessageSender = new DataStream();
    /// <summary>
    /// Accumulates received bytes across reads. Its unread bytes carry a partial frame over to the
    /// next call of getMessageFromServer.
    /// </summary>
    private static DataStream s_MessageReciver = new DataStream();

    /// <summary>
    /// The connect thread sets this once the socket connects. The read thread, write thread,
    /// reconnect and disconnect clear it. FixedUpdate starts a new connection attempt whenever it
    /// is false.
    /// </summary>
    public bool s_Connected = false;
    /// <summary>
    /// Keeps ThreadFunctionConnect retrying; it is cleared when a connection succeeds.
    /// </summary>
    public bool s_needConnect = true;
    /// <summary>
    /// Stops FixedUpdate from starting a second ConnectToServer coroutine while one is in progress.
    /// The connect thread clears it when its loop ends.
    /// </summary>
    private bool isConnecting = false;
    /// <summary>
    /// The read and write threads loop only while this is true, and FixedUpdate returns at once
    /// while it is false. reconnect sets it and disconnect clears it.
    /// </summary>
    private bool isRunning;

    /// <summary>
    /// Both flags start true so the first connection launches both threads. Each thread sets its
    /// flag false on entry and true on exit. ConnectToServer launches a new thread only after the
    /// old one has exited.
    /// </summary>
    private static bool s_hasQuitSendThread = true;
    private static bool s_hasQuitRecvThread = true;

    /// <summary>
    /// Counts failed reads; it is reset when a connection is established.
    /// </summary>
    private static int s_readErrorCount = 0;

    //包重传次数
    private static int s_reconnectCount = 0;

    /***********消息回调函数数组  需要BSClient中的CMD回调函数初始化************/
    public delegate void NetCallBack(BaseDownCMD down);
    /// <summary>
    /// Holds one callback per command id; AddToCommandList overwrites any earlier entry for the
    /// same id. FixedUpdate looks up replies by the down command's CMDID, and every up/down pair
    /// shown here shares its id.
    /// </summary>
    private Dictionary<int, NetCallBack> ncbList = new Dictionary<int, NetCallBack>();

    private static BSClient _instance = null;

    #region  方法

    /// <summary>
    /// 获取BSClient单例
    /// </summary>
    /// <returns></returns>
    public static BSClient getInstance()
    {
        // Lazily creates a GameObject hosting the component and adds a DontDestroyOnLoad component
        // to it. Start also assigns _instance, so a component placed in a scene becomes the
        // instance too.
        if (_instance == null)
        {
            GameObject go = new GameObject("BSClient");
            _instance = go.AddComponent("BSClient") as BSClient;
            go.AddComponent<DontDestroyOnLoad>();
        }
        return _instance;
    }

    /// <summary>
    /// The new address takes effect on the next connection attempt. This method does not close the
    /// current socket; it only asks LDLogin to log out when a session is live.
    /// </summary>
    public void setIpPort(string _ip, int _port)
    {
        ipaddress = _ip;
        port = _port;
        s_needConnect = true;
        if (isRunning && s_Connected)
        {
            LDLogin.getInstance().SLogout();
        }
    }

    /// <summary>
    /// 连接
    /// </summary>
    public void reconnect()
    {
        // Both branches set isConnecting and start ConnectToServer. The first call also sets
        // isRunning, which is what lets FixedUpdate and the worker threads run at all. On a later
        // call, clearing s_Connected makes the worker threads idle until the new connection is up.
        if (isRunning)
        {
            isConnecting = true;
            s_Connected = false;
            StartCoroutine(ConnectToServer());
        }
        else
        {
            isRunning = true;
            isConnecting = true;
            StartCoroutine(ConnectToServer());
        }
    }


    public void disconnect()
    {
        // Clearing isRunning ends the read and write loops on their next pass. s_needConnect is
        // set again so that a later connect thread will loop.
        isRunning = false;
        s_Connected = false;
        isRunning = false;
        s_needConnect = true;

        // The socket is shut down only while it still reports Connected. Otherwise the reference
        // is kept, and the connect thread closes it before creating a new one.
        if (clientSocket != null && clientSocket.Connected)
        {
            clientSocket.Shutdown(SocketShutdown.Both);
            clientSocket.Close();
            clientSocket = null;
        }

        if (connectThread != null)
        {
            // Thread.Abort stops a connect thread that may be blocked inside Socket.Connect or
            // sleeping between retries.
            connectThread.Abort();
            connectThread = null;
        }
    }

    #endregion

    // Use this for initialization
    void Start()
    {
        _instance = this;
        s_readErrorCount = 0;
        // Delays the first heartbeat from the write thread by one second.
        nextHeartBeatTime = DateTime.Now.AddSeconds(1);
    }
    /// <summary>
    /// Coroutine form of the heartbeat: while connected, it queues a ping through s_SendBuff under
    /// writeLock once per second.
    /// </summary>
    IEnumerator ClientHeartbeat()
    {
        while (true)
        {
            if (s_Connected)
            {
                CMD_HeartBeat_PingUp upCmd = new CMD_HeartBeat_PingUp();
                upCmd.userId = Convert.ToInt32(LDUtil.UserID);
                upCmd.currMillis = LDTimeManager.ConvertDataTimeToLong(System.DateTime.Now);
                lock (BSClient.writeLock)
                {
                    s_SendBuff.Add(upCmd);
                }
            }
            yield return new WaitForSeconds(1f);
        }
    }

    DateTime nextHeartBeatTime;
    /// <summary>
    /// The write thread calls this while holding writeLock. It adds straight to s_TempSendBuff so
    /// the ping joins the batch being sent. It then moves nextHeartBeatTime one second ahead, which
    /// gives about one ping per second while connected.
    /// </summary>
    public void addHeartbeat()
    {
        CMD_HeartBeat_PingUp cmd = new CMD_HeartBeat_PingUp();
        cmd.userId = Convert.ToInt32(LDUtil.UserID);
        cmd.currMillis = LDTimeManager.ConvertDataTimeToLong(System.DateTime.Now);
        s_TempSendBuff.Add(cmd);
        nextHeartBeatTime = DateTime.Now.AddSeconds(1);
    }
	/// <summary>
	/// Last measured round trip, updated by the read thread when a ping reply arrives; it stays 0
	/// until then.
	/// </summary>
	public long ping=0;
	//处理上报内存修改
	public  void ReportModifyMemory()
	{
		// int.Parse throws if LDUtil.UserID is not numeric. The reply reaches
		// ReportModifyMemoryDown through the callback table.
		CMD_User_LockForAlterUp cmdup = new CMD_User_LockForAlterUp();
		cmdup.userId = int.Parse(LDUtil.UserID);
		AddToCommandList ((BaseUpCMD)cmdup, ReportModifyMemoryDown, false);
	}
	void ReportModifyMemoryDown(BaseDownCMD cmd)
	{
		CMD_User_LockForAlterDown cmddown = (cmd as CMD_User_LockForAlterDown);
		// A reply with isOk equal to 1 shows the ban notice in the waiting window; any other value
		// does nothing.
		if(cmddown.isOk == 1)
		{
			//弹出作弊提示
			WaitingWindow.Instance.show (100000f, "你已被封号...", false);
		}
	}

    /// <summary>
    /// Runs on the main thread, so callbacks may use Unity objects. In one step it either starts a
    /// connection attempt or dispatches received commands, never both.
    /// </summary>
    void FixedUpdate()
    {
        if (BSClient.ipaddress == string.Empty || !isRunning)
        {
            return;
        }
        if (!s_Connected)
        {
            // Starts at most one ConnectToServer at a time, and only when LDUtil reports a
            // network.
            if (!isConnecting && LDUtil.HasNet())
            {
                isConnecting = true;
                StartCoroutine(ConnectToServer());
            }
            return;
        }

        // Copies out under the lock, then dispatches outside it.
        lock (readLock)
        {
            int dataCount = s_RecvBuff.Count;
            if (dataCount > 0)
            {
                for (int i = 0; i < dataCount; i++)
                {
                    s_TempRecvBuff.Add(s_RecvBuff[i]);
                }
                s_RecvBuff.Clear();
            }
        }
        int temCount = s_TempRecvBuff.Count;
        if (temCount > 0)
        {
            for (int i = 0; i < temCount; i++)
            {
                BaseDownCMD cmdBase = s_TempRecvBuff[i];
                int cmdId = cmdBase.CMDID;
                // Commands with no registered callback, or with a null one, are dropped when the
                // working list is cleared.
                if (ncbList.ContainsKey(cmdId) && ncbList[cmdId] != null)
                {
                    ncbList[cmdId](cmdBase);
                }
            }
            s_TempRecvBuff.Clear();
        }

    }

    /// <summary>
    /// 开启连接
    /// </summary>
    /// <returns></returns>
    IEnumerator ConnectToServer()
    {
        // Polls once a second until the device has a network. The warning appears only when the
        // waiting window is not already showing.
        while (!LDUtil.HasNet())
        {
            if (!WaitingWindow.isShow())
            {
                WaitingWindow.Instance.show(5f, "网络连接异常，请检查网络设置", false);
            }
            yield return new WaitForSeconds(1.0f);
        }
        // Only one connect thread exists at a time; it clears connectThread itself on success.
        if (connectThread == null)
        {
            s_needConnect = true;
            connectThread = new Thread(new ThreadStart(ThreadFunctionConnect));
            connectThread.Start();
        }
        // Waits one frame at a time, for as long as the connect thread keeps retrying.
        while (!s_Connected)
        {

            yield return null;
        }
        // Logs in again after every successful connection, except on the Menu scene.
        if (Application.loadedLevelName != "Menu")
        {
            LDLogin.getInstance().SLogin();
        }

        if (s_Connected)
        {
            s_readErrorCount = 0;
            // A worker is replaced only after its previous instance has exited, so a read or write
            // thread still running is reused instead of duplicated.
            if (readThread == null || s_hasQuitRecvThread)
            {
                readThread = new Thread(new ThreadStart(ThreadFunctionRead));
                readThread.Start();
            }

            if (writeThread == null || s_hasQuitSendThread)
            {
                writeThread = new Thread(new ThreadStart(ThreadFuctionWrite));
                writeThread.Start();
            }

        }

    }
    /// <summary>
    /// 连接线程函数
    /// </summary>
    private void ThreadFunctionConnect()
    {
        // Each attempt builds a fresh socket. A failure is logged and retried after one second,
        // until a connection succeeds or s_needConnect is cleared.
        while (s_needConnect)
        {
            try
            {
                if (clientSocket != null)
                {
                    clientSocket.Close();
                    clientSocket = null;
                }
                clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                clientSocket.NoDelay = true;
                // A blocking receive times out after 10 seconds. The read thread calls Receive
                // only when data is Available.
                clientSocket.ReceiveTimeout = 10000;
                // Blocks this thread until the TCP connect completes or throws.
                clientSocket.Connect(BSClient.ipaddress, BSClient.port);
                s_Connected = clientSocket.Connected;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            if (!s_Connected)
            {
                Thread.Sleep(1000);
            }
            else
            {
                // Clearing connectThread lets ConnectToServer create a new connect thread on the
                // next reconnect.
                connectThread = null;
                s_needConnect = false;
            }
        }
        // Lets FixedUpdate start another connection attempt once s_Connected goes false again.
        isConnecting = false;
    }
    /// <summary>
    /// 读取线程函数
    /// </summary>
    private void ThreadFunctionRead()
    {
        s_hasQuitRecvThread = false;
        // While disconnected, the thread sleeps 10 ms per pass rather than exiting, so the same
        // thread serves the next connection.
        while (this.isRunning)
        {
            if (!s_Connected)
            {
                Thread.Sleep(10);
            }
            else
            {
                try
                {
                    // A false result means the socket failed or the peer closed. Clearing
                    // s_Connected makes FixedUpdate start a reconnect.
                    if (!getMessageFromServer())
                    {
                        s_readErrorCount++;

                        if (s_readErrorCount < 3)
                        {
                            this.s_Connected = false;

                        }
                        else
                        {
                            this.s_Connected = false;
                        }
                    }

                }
                catch (System.Exception ex)
                {
                    // An exception ends this thread. readThread is cleared and s_hasQuitRecvThread
                    // is set on exit, so ConnectToServer starts a new reader after reconnecting.
                    this.s_Connected = false;
                    readThread = null;
                    Debug.LogException(ex);
                    Notify.Notification("网络连接失败!", Color.red, 2f);
                    break;
                }
            }
        }
        s_hasQuitRecvThread = true;
    }

    /// <summary>
    /// 发送线程函数
    /// </summary>
    private void ThreadFuctionWrite()
    {
        s_hasQuitSendThread = false;
        while (this.isRunning)
        {
            // Taken as a local because other threads can replace or null clientSocket between
            // these checks and the send.
            Socket currentSocket = clientSocket;
            if (!s_Connected || currentSocket == null || !currentSocket.Connected)
            {
                Thread.Sleep(20);
            }
            else
            {
                int messageCount = s_SendBuff.Count;

                // Sends when commands are queued or a heartbeat is due. Otherwise it sleeps 100
                // ms, so a newly queued command can wait up to about that long.
                if (messageCount > 0 || DateTime.Now > nextHeartBeatTime)
                {
                    lock (writeLock)
                    {
                        foreach (BaseUpCMD up in s_SendBuff)
                        {
                            s_TempSendBuff.Add(up);
                        }
                        s_SendBuff.Clear();
                        if (DateTime.Now > nextHeartBeatTime)
                        {
                            addHeartbeat();
                        }
                    }
                    // SendMessage runs outside writeLock, so game code can keep queueing while the
                    // batch is written to the socket. A failed send marks the connection lost,
                    // which leads FixedUpdate to reconnect.
                    if (!SendMessage())
                    {
                        s_Connected = false;
                    }
                }
                else
                {
                    Thread.Sleep(100);
                }
            }
        }
        s_hasQuitSendThread = true;

    }

    /// <summary>
    /// 接收消息
    /// </summary>
    /// <returns> false 发生异常,需要重连接 true 正常</returns>
    private bool getMessageFromServer()
    {
        int recvSize = 0;
        try
        {
            // Checking Available first keeps Receive from blocking. The thread then returns to its
            // loop and sees changes to isRunning and s_Connected.
            if (clientSocket.Available > 0)
            {
                // Receive returns 0 when the peer has closed the connection, and that is reported
                // as false below.
                recvSize = clientSocket.Receive(data);
            }
            else
            {
                return true;
            }
        }
        catch (System.Exception e)
        {
            // Any receive error closes the socket. recvSize stays 0, so the method returns false.
            Debug.LogException(e);
            if (clientSocket != null)
            {
                clientSocket.Shutdown(SocketShutdown.Both);
                clientSocket.Close();
                clientSocket = null;
            }
        }
        if (recvSize <= 0)
        {
            return false;
        }
        if (recvSize > 0)
        {
            // When every earlier byte has been consumed, the stream is reset before new data is
            // appended.
            if (s_MessageReciver.readableBytes() <= 0)
            {
                s_MessageReciver.reset();
            }
            s_MessageReciver.startWrite();
            s_MessageReciver.Write(data, 0, recvSize);
            s_MessageReciver.startRead();
            // Each frame is a 4-byte length, then a 4-byte command id, a 1-byte flag and the body;
            // the length counts everything after itself. The loop decodes whole frames and leaves
            // a trailing partial frame in the stream for the next read.
            while (s_MessageReciver.readableBytes() >= 4)
            {
                // Marks the start of the frame so the read position can be restored if the frame
                // is incomplete or its length is not positive.
                s_MessageReciver.markReaderIndex();
                int packLength = s_MessageReciver.ReadInt();
                if (packLength <= 0)
                {
                    s_MessageReciver.resetReaderIndex();
                    break;
                }

                // Example: a length of 17 with only 10 bytes after it rewinds to the length field
                // and waits for more data.
                if (s_MessageReciver.readableBytes() < packLength)
                {
                    s_MessageReciver.resetReaderIndex();
                    break;
                }
                int readableLength1 = s_MessageReciver.readableBytes();
                if (readableLength1 >= packLength)
                {
                    // Command ids of 0 or less are not decoded.
                    int cmdid = s_MessageReciver.ReadInt();
                    if (cmdid > 0)
                    {
                        // The flag byte is read but not used.
                        int istest = s_MessageReciver.ReadByte();
                        // CmdMaker supplies the matching down class, and AnalyzeCMD reads its body
                        // from the stream.
                        BaseDownCMD cmdRecv = CmdMaker.getDownCmd(cmdid);
                        cmdRecv.AnalyzeCMD(s_MessageReciver);

                        // Ping replies are consumed on this thread to compute the round trip in
                        // milliseconds. They are never queued, so a callback registered for
                        // CMD_HeartBeat_Ping is never invoked.
                        if (cmdid == CmdMaker.CMD_HeartBeat_Ping)
                        {
                            CMD_HeartBeat_PingDown cmdPingDown = cmdRecv as CMD_HeartBeat_PingDown;
							ping = LDTimeManager.ConvertDataTimeToLong(System.DateTime.Now) - cmdPingDown.currMillis;
                        }
                        else
                        {
                            lock (readLock)
                            {
                                s_RecvBuff.Add(cmdRecv);
                            }
                        }

                        // Realigns the stream to the next frame when the id, flag and body reads
                        // consumed a different amount than the length says. Example: for a length
                        // of 17, if AnalyzeCMD read 8 body bytes, 13 were consumed and 4 are
                        // skipped. If 19 were consumed, the read index moves back 2.
                        int realReadedLength = readableLength1 - s_MessageReciver.readableBytes();
                        if (realReadedLength != packLength)
                        {
                            if (realReadedLength < packLength)
                            {
                                Dbg.ERROR_MSG(string.Format("BSClient::getMessageFromServer:readedLength less than packLength,cmdid is {0}", cmdid));
                                s_MessageReciver.ReadBytes(packLength - realReadedLength);
                            }
                            else
                            {
                                Dbg.ERROR_MSG(string.Format("BSClient::getMessageFromServer:readedLength more than packLength,cmdid is {0}", cmdid));
                                s_MessageReciver.setReaderIndex(s_MessageReciver.getReaderIndex() - (realReadedLength - packLength));
                            }
                        }

                    }
                }
            }
        }
        return true;
    }

    /// <summary>
    /// 发送原始消息
    /// </summary>
    /// <returns></returns>
    private bool SendMessage()
    {
        // An empty batch counts as success and sends nothing.
        int tempSendBuffCount = s_TempSendBuff.Count;
        if (tempSendBuffCount == 0)
        {
            return true;
        }
        DataStream sendToServerMessage = new DataStream();
        for (int i = 0; i < tempSendBuffCount; i++)
        {
            // The length slot is written as 0 first and patched after the body is serialized,
            // because the body size is only known after RebuildCMD. The patched value counts the
            // bytes after the slot, as the receive side reads it.
            int lengthPosition = sendToServerMessage.getWriterIndex();
            sendToServerMessage.markWriterIndex();
            sendToServerMessage.startWrite();
            sendToServerMessage.WriteInt(0);
            BaseUpCMD cmdUp = s_TempSendBuff[i];
            sendToServerMessage.WriteInt(cmdUp.getCMDID());
            sendToServerMessage.WriteByte(0);
            cmdUp.RebuildCMD(sendToServerMessage);
            int forCurrIndex = sendToServerMessage.getWriterIndex();
            sendToServerMessage.resetWriterIndex();
            // Example: a ping command writes 4 id bytes, 1 flag byte and a 12-byte body (an int
            // and a long). The slot gets 17, and the frame takes 21 bytes.
            sendToServerMessage.WriteInt(forCurrIndex - lengthPosition - 4);
            sendToServerMessage.setWriterIndex(forCurrIndex);
        }
        sendToServerMessage.startRead();
        // All frames in the batch go out in a single Send call.
        byte[] data = sendToServerMessage.ReadBytes((int)sendToServerMessage.Length);
        int sentSize = 0;
        try
        {
            sentSize = clientSocket.Send(data);
        }
        catch (Exception e)
        {
            Debug.LogError(e.Message);
        }

        // The batch is dropped whether or not the send worked; a false result only marks the
        // connection as lost.
        s_TempSendBuff.Clear();
        return sentSize > 0;
    }

    private void OnDestroy()
    {
        // Destroying the component closes the socket and stops the worker threads through
        // disconnect.
        disconnect();
    }


    public void AddToCommandList(BaseUpCMD up, NetCallBack ncb, bool sLogin = false)
    {
        // Replaces any earlier callback for this command id; a null callback means FixedUpdate
        // drops the reply. The command leaves with the write thread's next batch.
        ncbList[up.CMDID] = ncb;
        lock (writeLock)
        {
            s_SendBuff.Add(up);
        }
    }
}






/// <summary>
/// Base for server-to-client commands. A subclass sets CMDID in its constructor, and AnalyzeCMD
/// reads the body fields in wire order after the header has been consumed. Reading more or fewer
/// bytes than the frame length is logged and corrected by getMessageFromServer.
/// </summary>
public abstract class BaseDownCMD
{
    public int CMDID;
    public int SerialID;


    public abstract void AnalyzeCMD(DataStream m_MessageReceiver);

}

/// <summary>
/// Base for client-to-server commands. RebuildCMD writes only the body; SendMessage writes the
/// length, id and flag around it.
/// </summary>
public abstract class BaseUpCMD
{
    public int CMDID;


    public abstract void RebuildCMD(DataStream m_MessageSender);

    public int getCMDID()
    {
        return CMDID;
    }
}
#region BaseCMD

/// <summary>
/// 获取方块币数量 协议包
/// </summary>
public class CMD_BlockCoin_GetAmountDown : BaseDownCMD
{
    public int isOk;
    public int amount;

    public CMD_BlockCoin_GetAmountDown()
    {
        CMDID = 32;
    }

    /// <summary>
    /// isOk and amount are read unconditionally, in that order.
    /// </summary>
    public override void AnalyzeCMD(DataStream m_MessageReceiver)
    {
        isOk = m_MessageReceiver.ReadInt();
        amount = m_MessageReceiver.ReadInt();
    }


}
/// <summary>
/// 获取方块币数量 协议包
/// </summary>
class CMD_BlockCoin_GetAmountUp : BaseUpCMD
{

    public int userId;
    public string uid = string.Empty;

    public CMD_BlockCoin_GetAmountUp()
    {
        CMDID = 32;
    }

    /// <summary>
    /// Wire order is userId, then uid.
    /// </summary>
    public override void RebuildCMD(DataStream m_MessageSender)
    {
        m_MessageSender.WriteInt(userId);
        m_MessageSender.WriteUTF(uid);
    }
}

/// <summary>
/// 接收消息
/// </summary>
public class CMD_Chat_RecevMsgDown : BaseDownCMD
{
    public int isOk;
    public int count;
    public List<MsgDetail_crm> MsgDetail_crm_array = new List<MsgDetail_crm>();

    public CMD_Chat_RecevMsgDown()
    {
        CMDID = 2;
    }

    /// <summary>
    /// Reads count entries, each decoded by MsgDetail_crm.unpack and appended to the list.
    /// </summary>
    public override void AnalyzeCMD(DataStream m_MessageReceiver)
    {
        isOk = m_MessageReceiver.ReadInt();
        count = m_MessageReceiver.ReadInt();
        for (int forMsgDetail_crmIndex = 0; forMsgDetail_crmIndex < count; forMsgDetail_crmIndex++)
        {
            MsgDetail_crm_array.Add(new MsgDetail_crm());
            MsgDetail_crm_array[forMsgDetail_crmIndex].unpack(m_MessageReceiver);
        }
    }
}
/// <summary>
/// 接收消息
/// </summary>
class CMD_Chat_RecevMsgUp : BaseUpCMD
{
    public int userId;
    public long lastMsgId;
    public int count;

    public CMD_Chat_RecevMsgUp()
    {
        CMDID = 2;
    }

    /// <summary>
    /// Wire order is userId, lastMsgId as a long, then count.
    /// </summary>
    public override void RebuildCMD(DataStream m_MessageSender)
    {
        m_MessageSender.WriteInt(userId);
        m_MessageSender.WriteLong(lastMsgId);
        m_MessageSender.WriteInt(count);
    }
}

/// <summary>
/// 发送消息
/// </summary>
public class CMD_Chat_SendMsgDown : BaseDownCMD
{
    public int isOk;

    public CMD_Chat_SendMsgDown()
    {
        CMDID = 1;
    }

    public override void AnalyzeCMD(DataStream m_MessageReceiver)
    {
        isOk = m_MessageReceiver.ReadInt();
    }
}
/// <summary>
/// 发送消息
/// </summary>
class CMD_Chat_SendMsgUp : BaseUpCMD
{

    public int userId;
    public int msgType;
    public int toUserId;
    public string content = string.Empty;

    public CMD_Chat_SendMsgUp()
    {
        CMDID = 1;
    }

    /// <summary>
    /// toUserId goes on the wire only when msgType is 2, so for other types the body is one int
    /// shorter.
    /// </summary>
    public override void RebuildCMD(DataStream m_MessageSender)
    {
        m_MessageSender.WriteInt(userId);
        m_MessageSender.WriteInt(msgType);
        if (msgType == 2)
        {
            m_MessageSender.WriteInt(toUserId);
        }
        m_MessageSender.WriteUTF(content);

    }

}

/// <summary>
/// 用钻石方块购买协议包
/// </summary>
public class CMD_Diamond_AddMapDiamondDown : BaseDownCMD
{
    public int isOk;
    public int amount;
    public CMD_Diamond_AddMapDiamondDown()
    {
        CMDID = 6;
    }

    public override void AnalyzeCMD(DataStream m_MessageReceiver)
    {
        isOk = m_MessageReceiver.ReadInt();
        amount = m_MessageReceiver.ReadInt();
    }
}

/// <summary>
/// 用钻石方块购买协议包
/// </summary>
class CMD_Diamond_AddMapDiamondUp : BaseUpCMD
{
    public int userId;
    public string uid = string.Empty;
    public int amount;
    public long time;
    public int sourceType;

    public CMD_Diamond_AddMapDiamondUp()
    {
        CMDID = 6;
    }

    /// <summary>
    /// time is written as a long, between amount and sourceType.
    /// </summary>
    public override void RebuildCMD(DataStream m_MessageSender)
    {
        m_MessageSender.WriteInt(userId);
        m_MessageSender.WriteUTF(uid);
        m_MessageSender.WriteInt(amount);
        m_MessageSender.WriteLong(time);
        m_MessageSender.WriteInt(sourceType);
    }
}

/// <summary>
/// 购买产品包
/// </summary>
public class CMD_Diamond_BuyProductDown : BaseDownCMD
{
    public int isOk;
    public int amount;
    public int productType;
    public string productData = string.Empty;
    public string customOrderId= string.Empty;
	public string orderId= string.Empty;

    public CMD_Diamond_BuyProductDown()
    {
        CMDID = 24;
    }

    /// <summary>
    /// The product type, product data and both order ids follow only when isOk is 1; otherwise they
    /// keep their defaults.
    /// </summary>
    public override void AnalyzeCMD(DataStream m_MessageReceiver)
    {
        isOk = m_MessageReceiver.ReadInt();
        amount = m_MessageReceiver.ReadInt();
        if (isOk == 1)
        {
            productType = m_MessageReceiver.ReadInt();
            productData = m_MessageReceiver.ReadUTF();
            customOrderId=m_MessageReceiver.ReadUTF();
			orderId=m_MessageReceiver.ReadUTF();
        }
    }
}

/// <summary>
/// 购买产品包
/// </summary>
public class CMD_Diamond_BuyProductResultDown : BaseDownCMD
{
    public int isOk;
    public int amount;


    public CMD_Diamond_BuyProductResultDown()
    {
        CMDID = 25;
    }

    public override void AnalyzeCMD(DataStream m_MessageReceiver)
    {
        isOk = m_MessageReceiver.ReadInt();
        amount = m_MessageReceiver.ReadInt();

    }

}
/// <summary>
/// 购买产品包
/// </summary>
class CMD_Diamond_BuyProductResultUp : BaseUpCMD
{
    public int userId;
    public string uid = string.Empty;
    public string orderId= string.Empty;

    public CMD_Diamond_BuyProductResultUp()
    {
        CMDID = 25;
    }

    /// <summary>
    /// Wire order is userId, uid, orderId.
    /// </summary>
    public override void RebuildCMD(DataStream m_MessageSender)
    {
        m_MessageSender.WriteInt(userId);
        m_MessageSender.WriteUTF(uid);
        m_MessageSender.WriteUTF(orderId);
    }
}

/// <summary>
/// 购买产品包
/// </summary>
class CMD_Diamond_BuyProductUp : BaseUpCMD
{
    public int userId;
    public int productType;
    public int price;
    public int count;
    public int amount;
    public string uid = string.Empty;
    public string customOrderId = string.Empty;
    public string productData = string.Empty;

    public CMD_Diamond_BuyProductUp()
    {
        CMDID = 24;
    }

    /// <summary>
    /// Wire order differs from declaration order: userId, uid, customOrderId, productType,
    /// productData, price, count, amount.
    /// </summary>
    public override void RebuildCMD(DataStream m_MessageSender)
    {
        m_MessageSender.WriteInt(userId);
        m_MessageSender.WriteUTF(uid);
        m_MessageSender.WriteUTF(customOrderId);
        m_MessageSender.WriteInt(productType);
        m_MessageSender.WriteUTF(productData);
        m_MessageSender.WriteInt(price);
        m_MessageSender.WriteInt(count);
        m_MessageSender.WriteInt(amount);
    }
}

/// <summary>
/// 核查消息发送结果
/// </summary>
public class CMD_Diamond_CheckResultDown : BaseDownCMD
{
    public int isOk;
    public int amount;


    public CMD_Diamond_CheckResultDown()
    {
        CMDID = 5;
    }

    public override void AnalyzeCMD(DataStream m_MessageReceiver)
    {
        isOk = m_MessageReceiver.ReadInt();
        amount = m_MessageReceiver.ReadInt();

    }

}

/// <summary>
/// 核查消息发送结果
/// </summary>
class CMD_Diamond_CheckResultUp : BaseUpCMD
{

    public int userId;
    public string uid = string.Empty;
    public string orderId = string.Empty;

    public CMD_Diamond_CheckResultUp()
    {
        CMDID = 5;
    }

    /// <summary>
    /// Wire order is userId, uid, orderId.
    /// </summary>
    public override void RebuildCMD(DataStream m_MessageSender)
    {
        m_MessageSender.WriteInt(userId);
        m_MessageSender.WriteUTF(uid);
        m_MessageSender.WriteUTF(orderId);
    }
}
/// <summary>
/// 历史遗留玩家钻石，开通钻石账户
/// </summary>
public class CMD_Diamond_FirstSyncDiamondDown : BaseDownCMD
{
    public int isOk;
    public int diamondAmount;

    public CMD_Diamond_FirstSyncDiamondDown()
    {
        CMDID = 12;
    }

    public override void AnalyzeCMD(DataStream m_MessageReceiver)
    {
        isOk = m_MessageReceiver.ReadInt();
        diamondAmount = m_MessageReceiver.ReadInt();
    }
}
/// <summary>
/// 历史遗留玩家钻石，开通钻石账户
/// </summary>
class CMD_Diamond_FirstSyncDiamondUp : BaseUpCMD
{

    public int userId;
    public int diamondAmount;
    public int firstChargeFlag;
    public string uid = string.Empty;

    public CMD_Diamond_FirstSyncDiamondUp()
    {
        CMDID = 12;
    }

    /// <summary>
    /// uid comes second, then diamondAmount and firstChargeFlag.
    /// </summary>
    public override void RebuildCMD(DataStream m_MessageSender)
    {
        m_MessageSender.WriteInt(userId);
        m_MessageSender.WriteUTF(uid);
        m_MessageSender.WriteInt(diamondAmount);
        m_MessageSender.WriteInt(firstChargeFlag);
    }
}
/// <summary>
/// 获取钻石数量
/// </summary>
public class CMD_Diamond_GetDiamondDown : BaseDownCMD
{
    public int isOk;
    public int amount;


    public CMD_Diamond_GetDiamondDown()
    {
        CMDID = 3;
    }

    /// <summary>
    /// amount is present only when isOk is 1; otherwise it stays 0.
    /// </summary>
    public override void AnalyzeCMD(DataStream m_MessageReceiver)
    {
        isOk = m_MessageReceiver.ReadInt();
        if (isOk == 1)
        {
            amount = m_MessageReceiver.ReadInt();
        }
    }
}
/// <summary>
/// 获取钻石数量
/// </summary>
class CMD_Diamond_GetDiamondUp : BaseUpCMD
{

    public int userId;
    public string uid = string.Empty;

    public CMD_Diamond_GetDiamondUp()
    {
        CMDID = 3;
    }

    public override void RebuildCMD(DataStream m_MessageSender)
    {
        m_MessageSender.WriteInt(userId);
        m_MessageSender.WriteUTF(uid);
    }
}
/// <summary>
/// 获取钻石和是否是首次充值标记
/// </summary>
public class CMD_Diamond_GetDiamondWithPurchaseFlagDown : BaseDownCMD
{
    public int isOk;
    public int amount;
    public int firstPurchaseFlag;

    public CMD_Diamond_GetDiamondWithPurchaseFlagDown()
    {
        CMDID = 15;
    }

    /// <summary>
    /// amount and firstPurchaseFlag follow only when isOk is 1.
    /// </summary>
    public override void AnalyzeCMD(DataStream m_MessageReceiver)
    {
        isOk = m_MessageReceiver.ReadInt();
        if (isOk == 1)
        {
            amount = m_MessageReceiver.ReadInt();
            firstPurchaseFlag = m_MessageReceiver.ReadInt();
        }
    }
}
/// <summary>
/// 获取钻石和是否是首次充值标记
/// </summary>
class CMD_Diamond_GetDiamondWithPurchaseFlagUp : BaseUpCMD
{

    public int userId;
    public string uid = string.Empty;

    public CMD_Diamond_GetDiamondWithPurchaseFlagUp()
    {
        CMDID = 15;
    }

    public override void RebuildCMD(DataStream m_MessageSender)
    {
        m_MessageSender.WriteInt(userId);
        m_MessageSender.WriteUTF(uid);
    }
}
/// <summary>
/// 获取用户未完成订单
/// </summary>
public class CMD_Diamond_GetUnfinishedOrdersDown : BaseDownCMD
{
    public int isOk;
    public int amount;
    public int count;
    public List<OrderDetail_aldenix> OrderDetail_aldenix_array = new List<OrderDetail_aldenix>();

    public CMD_Diamond_GetUnfinishedOrdersDown()
    {
        CMDID = 26;
    }

    /// <summary>
    /// amount is always read, but count and the orders follow only when isOk is 1. Each order is
    /// decoded by OrderDetail_aldenix.unpack.
    /// </summary>
    public override void AnalyzeCMD(DataStream m_MessageReceiver)
    {
        isOk = m_MessageReceiver.ReadInt();
        amount = m_MessageReceiver.ReadInt();
        if (isOk == 1)
        {
            count = m_MessageReceiver.ReadInt();
            for (int forOrderDetail_aldenixIndex = 0; forOrderDetail_aldenixIndex < count; forOrderDetail_aldenixIndex++)
            {
                OrderDetail_aldenix_array.Add(new OrderDetail_aldenix());
                OrderDetail_aldenix_array[forOrderDetail_aldenixIndex].unpack(m_MessageReceiver);
            }
        }
    }
}
/// <summary>
/// 获取用户未完成订单
/// </summary>
class CMD_Diamond_GetUnfinishedOrdersUp : BaseUpCMD
{
    public int userId;
    public int count;
    public List<OrderId_aldenix> OrderId_aldenix_array = new List<OrderId_aldenix>();

    public CMD_Diamond_GetUnfinishedOrdersUp()
    {
        CMDID = 26;
    }

    public override void RebuildCMD(DataStream m_MessageSender)
    {
        m_MessageSender.WriteInt(userId);
        m_MessageSender.WriteInt(count);
        // count drives the loop, so it must not exceed the number of entries in
        // OrderId_aldenix_array.
        for (int forOrderId_aldenixIndex = 0; forOrderId_aldenixIndex < count; forOrderId_aldenixIndex++)
        {
            OrderId_aldenix_array[forOrderId_aldenixIndex].pack(m_MessageSender);
        }
    }
}
/// <summary>
/// 消费钻石
/// </summary>
public class CMD_Diamond_UseDiamondDown : BaseDownCMD
{
    public int isOk;
    public int amount;
    public string orderId = string.Empty;
    public CMD_Diamond_UseDiamondDown()
    {
        CMDID = 4;
    }

    /// <summary>
    /// orderId follows only when isOk is 1; otherwise it stays empty.
    /// </summary>
    public override void AnalyzeCMD(DataStream m_MessageReceiver)
    {
        isOk = m_MessageReceiver.ReadInt();
        amount = m_MessageReceiver.ReadInt();
        if (isOk == 1)
        {
            orderId = m_MessageReceiver.ReadUTF();
        }
    }
}
/// <summary>
/// 消费钻石
/// </summary>
class CMD_Diamond_UseDiamondUp : BaseUpCMD
{
    public int userId;
    public int productId;
    public int price;
    public int count;
    public int amount;
    public string uid = string.Empty;

    public CMD_Diamond_UseDiamondUp()
    {
        CMDID = 4;
    }

    /// <summary>
    /// uid comes second, before productId.
    /// </summary>
    public override void RebuildCMD(DataStream m_MessageSender)
    {
        m_MessageSender.WriteInt(userId);
        m_MessageSender.WriteUTF(uid);
        m_MessageSender.WriteInt(productId);
        m_MessageSender.WriteInt(price);
        m_MessageSender.WriteInt(count);
        m_MessageSender.WriteInt(amount);

    }
}

/// <summary>
/// 心跳包下行
/// </summary>
public class CMD_HeartBeatDown : BaseDownCMD
{
    public int isOk;



    public CMD_HeartBeatDown()
    {
        CMDID = 13;
    }

    public override void AnalyzeCMD(DataStream m_MessageReceiver)
    {
        isOk = m_MessageReceiver.ReadInt();

    }
}
/// <summary>
/// 心跳包上行
/// </summary>
class CMD_HeartBeatUp : BaseUpCMD
{
    public int userId;

    public CMD_HeartBeatUp()
    {
        CMDID = 13;
    }

    public override void RebuildCMD(DataStream m_MessageSender)
    {
        m_MessageSender.WriteInt(userId);
    }

}
/// <summary>
/// 心跳包下行带时间同步
/// </summary>
public class CMD_HeartBeat_PingDown : BaseDownCMD
{
    public int isOk;
    public long currMillis;
    public CMD_HeartBeat_PingDown()
    {
        CMDID = 17;
    }

    /// <summary>
    /// The read thread subtracts currMillis from the current time to set BSClient.ping.
    /// </summary>
    public override void AnalyzeCMD(DataStream m_MessageReceiver)
    {
        isOk = m_MessageReceiver.ReadInt();
        currMillis = m_MessageReceiver.ReadLong();
    }
}

/// <summary>
/// 心跳包上行带时间同步
/// </summary>
class CMD_HeartBeat_PingUp : BaseUpCMD
{
    public int userId;
    public long currMillis;
    public CMD_HeartBeat_PingUp()
    {
        CMDID = 17;
    }

    /// <summary>
    /// Wire order is userId, then the send time as a long.
    /// </summary>
    public override void RebuildCMD(DataStream m_MessageSender)
    {
        m_MessageSender.WriteInt(userId);
        m_MessageSender.WriteLong(currMillis);
    }

}
/// <summary>
/// 购买副本额外次数
/// </summary>
public class CMD_Instance_BuyInstanceDown : BaseDownCMD
{
    public int isOk;
    public int instanceId;
    public int diamondAmount;
    public int remainTime;

    public CMD_Instance_BuyInstanceDown()
    {
        CMDID = 11;
    }

    public override void AnalyzeCMD(DataStream m_MessageReceiver)
    {

        // Four ints are read in order.
        isOk = m_MessageReceiver.ReadInt();
        instanceId = m_MessageReceiver.ReadInt();
        diamondAmount = m_MessageReceiver.ReadInt();
        remainTime = m_MessageReceiver.ReadInt();
    }
}
/// <summary>
/// 购买副本额外次数
/// </summary>
class CMD_Instance_BuyInstanceUp : BaseUpCMD
{

    public int userId;
    public int instanceId;
    public string uid = string.Empty;

    public CMD_Instance_BuyInstanceUp()
    {
        CMDID = 11;
    }

    public override void RebuildCMD(DataStream m_MessageSender)
    {
        // uid is written before instanceId.
        m_MessageSender.WriteInt(userId);
        m_MessageSender.WriteUTF(uid);
        m_MessageSender.WriteInt(instanceId);
    }
}
/// <summary>
/// 进入副本
/// </summary>
public class CMD_Instance_EntryInstanceDown : BaseDownCMD
{
    public int isOk;
    public int instanceId;
    public int remainTime;

    public CMD_Instance_EntryInstanceDown()
    {
        CMDID = 8;
    }

    public override void AnalyzeCMD(DataStream m_MessageReceiver)
    {
        // Three ints are read in order.
        isOk = m_MessageReceiver.ReadInt();
        instanceId = m_MessageReceiver.ReadInt();
        remainTime = m_MessageReceiver.ReadInt();
    }
}
		#endregion
