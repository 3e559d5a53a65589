// Stand-in for the game's servers' store: what they hold (users and their accounts and backups, mails, chat, orders, dungeon timers, redeemed gift codes) and the config from server-data.json (news, shop, gift codes).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Server
{
    public class ShopItem
    {
        public string Name = "", Discount = "", DiscountDes = "", VipDiscount = "";
        public int Price, CostType, AllowMultiDiscount, LimitCount;
    }

    public class User
    {
        public int Id, Diamonds, BlockCoins, FirstPurchaseFlag = 1;
        public string Uid = "", Nickname = "";
        public bool Online, Synced, Locked;
        public readonly Dictionary<string, int> Bought = new Dictionary<string, int>();
        public double[] InstanceLeft;
        public DateTime[] InstanceRefresh;
        public DateTime?[] InstanceSince;
        // the web side: a registered account, its password (as the game sends it), its cloud backup zip
        public bool Registered;
        public string Password = "", BackupMd5 = "", UploadTime = "", ActivityItems = "";
        public byte[] Backup;
        public long LastDownload;
        public DateTime? VipSince; // the day the server confirmed the account's VIP order
    }

    public class GiftCode
    {
        public string Batch = "", UsedBy;
        public string[] Awards = { };
    }

    public class Mail
    {
        public int Id, ToUserId, FromUserId, MsgType, Diamond, Status;
        public long Time, Deadline;
        public string FromNickname = "", Title = "", Content = "", Image = "", ItemData = "";
    }

    public class Chat
    {
        public long Id, Time;
        public int FromUserId, MsgType, ToUserId;
        public string Content = "";
    }

    public class Order
    {
        public int UserId, ProductType, Status;
        public string OrderId = "", CustomOrderId = "", ProductData = "";
    }

    public class ServerData
    {
        // config, from the data file
        public string News = "";
        public int ServerId = 1, InstanceCost = 50;
        public int[] InstanceSeconds = { 1800, 1800 };
        public List<ShopItem> Shop = new List<ShopItem>();
        public int Protocol = 279, DailyDeal = -1;
        public Dictionary<string, GiftCode> GiftCodes = new Dictionary<string, GiftCode>();
        public readonly HashSet<string> RedeemedBatches = new HashSet<string>();

        public readonly Dictionary<int, User> Users = new Dictionary<int, User>();
        public readonly List<Mail> Mails = new List<Mail>();
        public readonly List<Chat> Chats = new List<Chat>();
        public readonly Dictionary<string, Order> Orders = new Dictionary<string, Order>();

        public static ServerData Load(string path = null)
        {
            string json = File.ReadAllText(path ?? Path.Combine(AppContext.BaseDirectory, "server-data.json"));
            return JsonSerializer.Deserialize<ServerData>(json, new JsonSerializerOptions { IncludeFields = true });
        }

        public static long Millis(DateTime time) { return new DateTimeOffset(time).ToUnixTimeMilliseconds(); }

        /// <summary>The user with this id; a new one (empty purse, full dungeon time) when the server has not seen it.</summary>
        public User User(int id)
        {
            if (Users.TryGetValue(id, out User u)) return u;
            int n = InstanceSeconds.Length;
            u = new User { Id = id, Nickname = id.ToString(), InstanceLeft = new double[n], InstanceRefresh = new DateTime[n], InstanceSince = new DateTime?[n] };
            return Users[id] = u;
        }

        /// <summary>The day (1-30) of the user's VIP period, counted from the day its VIP order was confirmed; 0: not VIP.</summary>
        public int VipDay(User u)
        {
            int day = u.VipSince is DateTime since ? (DateTime.Today - since).Days + 1 : 0;
            return day <= 30 ? day : 0;
        }

        /// <summary>Gives a user a mail (from the system or another user); diamond is its award.</summary>
        public Mail SendMail(int toUserId, int fromUserId, string fromNickname, string title, string content, int diamond)
        {
            var mail = new Mail { Id = Mails.Count + 1, ToUserId = toUserId, FromUserId = fromUserId, FromNickname = fromNickname, Title = title, Content = content,
                Diamond = diamond, Time = Millis(DateTime.Now), Deadline = Millis(DateTime.Now.AddDays(30)) };
            lock (this) Mails.Add(mail);
            return mail;
        }

        /// <summary>Runs a user's dungeon clock up to now: time spent inside counts down; each day at midnight the time refills.</summary>
        public int InstanceLeft(User u, int instance)
        {
            DateTime now = DateTime.Now;
            if (now >= u.InstanceRefresh[instance])
            {
                u.InstanceLeft[instance] = InstanceSeconds[instance];
                u.InstanceRefresh[instance] = now.Date.AddDays(1);
            }
            if (u.InstanceSince[instance] is DateTime since)
            {
                u.InstanceLeft[instance] = Math.Max(0, u.InstanceLeft[instance] - (now - since).TotalSeconds);
                u.InstanceSince[instance] = now;
            }
            return (int)Math.Ceiling(u.InstanceLeft[instance]);
        }
    }
}
