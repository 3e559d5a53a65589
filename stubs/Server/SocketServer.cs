// Stand-in for the game's socket server: reads each frame (int32 length of what follows, int32 command id, one byte, big-endian body) and answers it from ServerData.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Server
{
    /// <summary>A request body, read big-endian as the client's DataStream writes it.</summary>
    public class Body
    {
        readonly byte[] data;
        int pos;
        public Body(byte[] data, int start = 0) { this.data = data; pos = start; }
        public int Left { get { return data.Length - pos; } }
        public int Int() { pos += 4; return BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(pos - 4)); }
        public long Long() { pos += 8; return BinaryPrimitives.ReadInt64BigEndian(data.AsSpan(pos - 8)); }
        public string Utf() { int n = (ushort)BinaryPrimitives.ReadInt16BigEndian(data.AsSpan(pos)); pos += 2 + n; return Encoding.UTF8.GetString(data, pos - n, n); }
    }

    /// <summary>A reply body, written big-endian as the client's DataStream reads it.</summary>
    public class Reply
    {
        readonly MemoryStream ms = new MemoryStream();
        public Reply Int(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32BigEndian(b, v); ms.Write(b); return this; }
        public Reply Long(long v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64BigEndian(b, v); ms.Write(b); return this; }
        public Reply Byte(byte v) { ms.WriteByte(v); return this; }
        public Reply Utf(string s) { byte[] b = Encoding.UTF8.GetBytes(s ?? ""); ms.WriteByte((byte)(b.Length >> 8)); ms.WriteByte((byte)b.Length); ms.Write(b); return this; }
        public byte[] ToArray() { return ms.ToArray(); }
    }

    public class SocketServer
    {
        public readonly ServerData Data;
        public int Port { get; private set; }
        TcpListener listener;
        readonly List<TcpClient> clients = new List<TcpClient>();
        int nextOrder;

        public SocketServer(ServerData data) { Data = data; }

        /// <summary>Listens on 127.0.0.1:port (0: any free port, see Port).</summary>
        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
            lock (clients) foreach (TcpClient c in clients) c.Close();
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (clients) clients.Add(client);
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void Serve(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                var head = new byte[4];
                while (true)
                {
                    stream.ReadExactly(head);
                    int length = BinaryPrimitives.ReadInt32BigEndian(head);
                    if (length < 5 || length > 1 << 20) { Console.WriteLine("server: bad frame length " + length + ", closing"); break; }
                    var frame = new byte[length];
                    stream.ReadExactly(frame);
                    int id = BinaryPrimitives.ReadInt32BigEndian(frame);
                    byte[] body;
                    lock (Data) body = Answer(id, new Body(frame, 5));
                    if (body == null) { Console.WriteLine("server: unknown command id " + id + ", frame skipped"); continue; }
                    var reply = new byte[9 + body.Length];
                    BinaryPrimitives.WriteInt32BigEndian(reply, 5 + body.Length);
                    BinaryPrimitives.WriteInt32BigEndian(reply.AsSpan(4), id);
                    body.CopyTo(reply, 9);
                    stream.Write(reply);
                }
            }
            catch (Exception e) { if (!(e is IOException || e is ObjectDisposedException)) Console.WriteLine("server: " + e.Message + ", closing"); }
            finally { client.Close(); lock (clients) clients.Remove(client); }
        }

        string NewOrder(User u, string customOrderId, int productType, string productData)
        {
            var o = new Order { UserId = u.Id, OrderId = "O" + (++nextOrder), CustomOrderId = customOrderId, ProductType = productType, ProductData = productData };
            Data.Orders[o.OrderId] = o;
            return o.OrderId;
        }

        /// <summary>The reply body to command id, read from req; null for an id the server does not know.</summary>
        public byte[] Answer(int id, Body req)
        {
            var r = new Reply();
            User u;
            switch (id)
            {
                case 1: // chat: send
                {
                    var c = new Chat { FromUserId = req.Int(), MsgType = req.Int(), Time = ServerData.Millis(DateTime.Now) };
                    if (c.MsgType == 2) c.ToUserId = req.Int();
                    c.Content = req.Utf();
                    c.Id = Data.Chats.Count + 1;
                    Data.User(c.FromUserId);
                    Data.Chats.Add(c);
                    return r.Int(1).ToArray();
                }
                case 2: // chat: the newest messages after lastMsgId that the user may read
                {
                    int userId = req.Int();
                    long last = req.Long();
                    int count = req.Int();
                    var list = Data.Chats.Where(c => c.Id > last && (c.MsgType != 2 || c.ToUserId == userId || c.FromUserId == userId)).ToList();
                    list = list.Skip(Math.Max(0, list.Count - count)).ToList();
                    r.Int(1).Int(list.Count);
                    foreach (Chat c in list)
                    {
                        r.Long(c.Id).Int(c.FromUserId).Utf(Data.User(c.FromUserId).Nickname).Int(c.MsgType);
                        if (c.MsgType == 2) r.Int(c.ToUserId).Utf(Data.User(c.ToUserId).Nickname);
                        r.Long(c.Time).Utf(c.Content);
                    }
                    return r.ToArray();
                }
                case 3: // diamonds
                    u = Data.User(req.Int()); req.Utf();
                    return r.Int(1).Int(u.Diamonds).ToArray();
                case 4: // use diamonds: price x count, refused when short
                {
                    u = Data.User(req.Int()); req.Utf();
                    int productId = req.Int(), cost = req.Int() * req.Int(); req.Int();
                    if (u.Diamonds < cost) return r.Int(0).Int(u.Diamonds).ToArray();
                    u.Diamonds -= cost;
                    return r.Int(1).Int(u.Diamonds).Utf(NewOrder(u, "", productId, "")).ToArray();
                }
                case 5: // check an order
                {
                    u = Data.User(req.Int()); req.Utf();
                    bool known = Data.Orders.TryGetValue(req.Utf(), out Order o) && o.UserId == u.Id;
                    return r.Int(known ? 1 : 0).Int(u.Diamonds).ToArray();
                }
                case 6: // diamonds found in the world
                    u = Data.User(req.Int()); req.Utf();
                    u.Diamonds += req.Int(); req.Long(); req.Int();
                    return r.Int(1).Int(u.Diamonds).ToArray();
                case 7: // the time now and each dungeon's time left
                {
                    u = Data.User(req.Int()); req.Utf();
                    r.Int(1).Long(ServerData.Millis(DateTime.Now)).Int(Data.InstanceSeconds.Length);
                    for (int i = 0; i < Data.InstanceSeconds.Length; i++)
                    {
                        int left = Data.InstanceLeft(u, i);
                        r.Int(i).Int(left);
                        if (left == 0) r.Long(ServerData.Millis(u.InstanceRefresh[i])).Int(Data.InstanceCost);
                    }
                    return r.ToArray();
                }
                case 8: case 9: case 10: case 11: // dungeon: entry, heartbeat, exit, buy time
                {
                    u = Data.User(req.Int()); req.Utf();
                    int instance = req.Int();
                    if (id == 9) req.Int();
                    if (instance < 0 || instance >= Data.InstanceSeconds.Length) return (id == 11 ? r.Int(0).Int(instance).Int(u.Diamonds) : r.Int(0).Int(instance)).Int(0).ToArray();
                    int left = Data.InstanceLeft(u, instance), ok = 1;
                    if (id == 8) { if (left > 0) u.InstanceSince[instance] = DateTime.Now; else ok = 0; }
                    if (id == 9 && u.InstanceSince[instance] == null) ok = 0;
                    if (id == 9 && left == 0) { ok = 3; u.InstanceSince[instance] = null; }
                    if (id == 10) u.InstanceSince[instance] = null;
                    if (id == 11)
                    {
                        if (u.Diamonds < Data.InstanceCost) ok = 0;
                        else { u.Diamonds -= Data.InstanceCost; u.InstanceLeft[instance] = left = Data.InstanceSeconds[instance]; }
                        return r.Int(ok).Int(instance).Int(u.Diamonds).Int(left).ToArray();
                    }
                    return r.Int(ok).Int(instance).Int(left).ToArray();
                }
                case 12: // first diamond sync: opens the account with the diamonds the client kept
                {
                    u = Data.User(req.Int()); req.Utf();
                    int amount = req.Int(), flag = req.Int(), ok = u.Synced ? 0 : 1;
                    if (!u.Synced) { u.Diamonds = amount; u.FirstPurchaseFlag = flag; u.Synced = true; }
                    return r.Int(ok).Int(u.Diamonds).ToArray();
                }
                case 13: // heartbeat
                    Data.User(req.Int());
                    return r.Int(1).ToArray();
                case 14: // news
                    req.Int();
                    return r.Int(1).Utf(Data.News).ToArray();
                case 15: // diamonds and first-purchase flag
                    u = Data.User(req.Int()); req.Utf();
                    return r.Int(1).Int(u.Diamonds).Int(u.FirstPurchaseFlag).ToArray();
                case 16: // an account the server knows
                {
                    int userId = req.Int(); req.Utf(); req.Utf(); req.Int();
                    if (!Data.Users.TryGetValue(userId, out u)) return r.Int(0).ToArray();
                    return r.Int(1).Int(u.Diamonds).Int(u.FirstPurchaseFlag).ToArray();
                }
                case 17: // ping: echoes the client's clock
                    req.Int();
                    return r.Int(1).Long(req.Long()).ToArray();
                case 18: // server to server: connect
                    req.Utf(); req.Int();
                    return r.Int(Data.ServerId).ToArray();
                case 19: case 20: // server to server: user login / logout
                    u = Data.User(req.Int()); req.Utf(); req.Int(); req.Int(); req.Int();
                    u.Online = id == 19;
                    return r.Int(1).Int(u.Id).Int(Data.ServerId).ToArray();
                case 21: // server to server: heartbeat
                    req.Int();
                    return r.Int(1).ToArray();
                case 22: case 23: // login / logout; a locked account may not log in
                    u = Data.User(req.Int()); u.Uid = req.Utf(); req.Int(); req.Int();
                    u.Online = id == 22 && !u.Locked;
                    return id == 22 ? r.Int(u.Locked ? 0 : 1).Int(Data.ServerId).ToArray() : r.Int(1).ToArray();
                case 24: // buy a product with diamonds: price x count, refused when short; the order stays open until 25
                {
                    u = Data.User(req.Int()); req.Utf();
                    string custom = req.Utf();
                    int type = req.Int();
                    string productData = req.Utf();
                    int cost = req.Int() * req.Int(); req.Int();
                    if (u.Diamonds < cost) return r.Int(0).Int(u.Diamonds).ToArray();
                    u.Diamonds -= cost;
                    return r.Int(1).Int(u.Diamonds).Int(type).Utf(productData).Utf(custom).Utf(NewOrder(u, custom, type, productData)).ToArray();
                }
                case 25: // the client has the product: the order is finished
                {
                    u = Data.User(req.Int()); req.Utf();
                    bool known = Data.Orders.TryGetValue(req.Utf(), out Order o) && o.UserId == u.Id;
                    if (known) o.Status = 1;
                    return r.Int(known ? 1 : 0).Int(u.Diamonds).ToArray();
                }
                case 26: // the user's unfinished orders
                {
                    u = Data.User(req.Int());
                    int n = req.Int();
                    for (int i = 0; i < n; i++) req.Utf();
                    var open = Data.Orders.Values.Where(o => o.UserId == u.Id && o.Status == 0).ToList();
                    r.Int(1).Int(u.Diamonds).Int(open.Count);
                    foreach (Order o in open) r.Int(o.ProductType).Utf(o.ProductData).Utf(o.CustomOrderId).Utf(o.OrderId).Int(o.Status);
                    return r.ToArray();
                }
                case 27: // server to server: a trade completed (the server holds no paid trade)
                    req.Int();
                    return r.Int(0).Utf(req.Utf()).ToArray();
                case 28: // complete a payment trade: unpaid
                    Data.User(req.Int()); req.Int(); req.Utf();
                    return r.Int(0).Int(0).ToArray();
                case 29: // mail list
                {
                    int userId = req.Int();
                    long now = ServerData.Millis(DateTime.Now);
                    var mails = Data.Mails.Where(m => m.ToUserId == userId && m.Deadline > now).ToList();
                    r.Int(1).Int(mails.Count);
                    foreach (Mail m in mails) r.Int(m.Id).Int(m.FromUserId).Utf(m.FromNickname).Int(m.MsgType).Long(m.Time).Long(m.Deadline).Utf(m.Title).Int(m.Status);
                    return r.ToArray();
                }
                case 30: case 31: // mail detail (marks it read) / mail award (once)
                {
                    u = Data.User(req.Int());
                    int mailId = req.Int();
                    Mail m = Data.Mails.Find(x => x.Id == mailId && x.ToUserId == u.Id);
                    if (id == 31)
                    {
                        if (m == null || m.Status == 2) return r.Int(0).Int(0).ToArray();
                        m.Status = 2;
                        u.Diamonds += m.Diamond;
                        return r.Int(1).Int(m.Diamond).ToArray();
                    }
                    if (m == null) return r.Int(0).Int(mailId).Utf("").Int(0).Utf("").Int(0).Utf("").Utf("").Utf("").Utf("").ToArray();
                    if (m.Status == 0) m.Status = 1;
                    return r.Int(1).Int(m.Id).Utf(u.Nickname).Int(m.FromUserId).Utf(m.FromNickname).Int(m.MsgType).Utf(m.Title).Utf(m.Content).Utf(m.Image).Utf(m.ItemData).ToArray();
                }
                case 32: // block coins
                    u = Data.User(req.Int()); req.Utf();
                    return r.Int(1).Int(u.BlockCoins).ToArray();
                case 33: // shop config and what the user bought ("name:count;...")
                    u = Data.User(req.Int());
                    r.Int(1).Int(Data.Shop.Count).Utf(string.Join(";", u.Bought.Select(b => b.Key + ":" + b.Value)));
                    foreach (ShopItem s in Data.Shop)
                        r.Utf(s.Name).Int(s.Price).Int(s.CostType).Utf(s.Discount).Utf(s.DiscountDes).Utf(s.VipDiscount).Int(s.AllowMultiDiscount).Int(s.LimitCount);
                    return r.ToArray();
                case 34: // shop buy: the price from the config, taken from the user's diamonds (cost type 0) or block coins (1); refused when short
                {
                    u = Data.User(req.Int()); req.Utf();
                    string custom = req.Utf(), name = req.Utf();
                    int type = req.Int();
                    string productData = req.Utf();
                    req.Int();
                    int count = req.Int(); req.Int(); req.Int();
                    ShopItem item = Data.Shop.Find(s => s.Name == name);
                    if (item == null) return r.Int(0).Int(0).Int(0).ToArray();
                    ref int purse = ref (item.CostType == 1 ? ref u.BlockCoins : ref u.Diamonds);
                    u.Bought.TryGetValue(name, out int bought);
                    int cost = item.Price * count;
                    if (count <= 0 || purse < cost || (item.LimitCount > 0 && bought + count > item.LimitCount))
                        return r.Int(0).Int(purse).Int(item.CostType).ToArray();
                    purse -= cost;
                    u.Bought[name] = bought + count;
                    return r.Int(1).Int(purse).Int(item.CostType).Utf(name).Int(type).Utf(productData).Utf(custom).Utf(NewOrder(u, custom, type, productData)).ToArray();
                }
                case 60: // memory-tamper report: the account is locked
                    u = Data.User(req.Int());
                    u.Locked = true;
                    return r.Byte(1).ToArray();
            }
            return null;
        }
    }
}
