// Stand-in for the game's web server: answers each HTTP endpoint of the game's URLs from what ServerData holds, as JSON in the shapes the game parses.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace Server
{
    public class HttpServer
    {
        public readonly ServerData Data;
        public int Port { get; private set; }
        HttpListener listener;

        public HttpServer(ServerData data) { Data = data; }

        /// <summary>Listens on http://127.0.0.1:port/ (0: a free port, see Port).</summary>
        public void Start(int port)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop() { listener.Close(); }

        void Accept()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Serve(context));
                }
            }
            catch (HttpListenerException) { }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
        }

        void Serve(HttpListenerContext context)
        {
            try
            {
                var body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                Dictionary<string, string> args = Query(context.Request.Url.Query.TrimStart('?'));
                if ((context.Request.ContentType ?? "").StartsWith("application/x-www-form-urlencoded"))
                    foreach (var p in Query(Encoding.UTF8.GetString(body.ToArray()).Replace('+', ' '))) args[p.Key] = p.Value;
                object reply;
                lock (Data) reply = Answer(context.Request.Url.AbsolutePath.Trim('/'), args, body.ToArray(), "http://" + context.Request.Url.Authority + "/");
                if (reply == null) context.Response.StatusCode = 404;
                else context.Response.OutputStream.Write(reply as byte[] ?? JsonSerializer.SerializeToUtf8Bytes(reply));
                context.Response.Close();
            }
            catch (Exception e)
            {
                // a request the server could not answer (or stopped answering) ends without a reply
                Console.WriteLine("http server: " + e.Message);
                context.Response.Abort();
            }
        }

        // The pairs of a query string; '+' stays '+' (the game puts Base64 in its addresses unescaped).
        static Dictionary<string, string> Query(string query)
        {
            var args = new Dictionary<string, string>();
            foreach (string pair in query.Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0) args[Uri.UnescapeDataString(pair.Substring(0, eq))] = Uri.UnescapeDataString(pair.Substring(eq + 1));
            }
            return args;
        }

        static Dictionary<string, object> Res(string result, params object[] pairs)
        {
            var table = new Dictionary<string, object> { ["result"] = result };
            for (int i = 0; i < pairs.Length; i += 2) table[(string)pairs[i]] = pairs[i + 1];
            return table;
        }

        static string Md5(byte[] data) { return Convert.ToHexStringLower(MD5.HashData(data)); }

        /// <summary>The reply to a request for path (JSON object, or the bytes of a file); null: no such endpoint.</summary>
        object Answer(string path, Dictionary<string, string> args, byte[] body, string baseUrl)
        {
            string Arg(string key) { return args.TryGetValue(key, out string v) ? v : ""; }
            if (args.ContainsKey("protocal") && Arg("protocal") != Data.Protocol.ToString()) return Res("10005");
            User u = int.TryParse(Arg("userId"), out int id) && Data.Users.TryGetValue(id, out User found) && found.Registered ? found : null;
            int.TryParse(Arg("index"), out int index);
            switch (path)
            {
                case "getTime": return new Dictionary<string, object> { ["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
                case "getNews": return Arg("version") == Data.Protocol.ToString() ? Res("1", "content", Data.News) : Res("10005");
                case "reg":
                    u = Data.User(Math.Max(100000, Data.Users.Keys.DefaultIfEmpty(0).Max()) + 1);
                    u.Registered = true;
                    u.Uid = Arg("uid");
                    return Res("1", "userId", u.Id.ToString());
                case "getUsersID": return Res("1", "list", Data.Users.Values.Where(x => x.Registered && x.Uid == Arg("uid")).Select(x => x.Id.ToString()).ToList());
                case "getUsersName": return u == null ? Res("10001") : Res("1", "nickName", u.Nickname);
                case "hasAccountPw": return u == null ? Res("10001") : Res(u.Password == "" ? "0" : "10002");
                case "login":
                case "loginWithNickname":
                case "accountLogin":
                    if (path == "loginWithNickname") u = Data.Users.Values.FirstOrDefault(x => x.Registered && x.Nickname == Arg("nickName"));
                    if (u == null) return Res("10001");
                    if (u.Password != Arg("pwd")) return Res(path == "accountLogin" ? "3" : "10002");
                    return Res("1", "userId", u.Id.ToString(), "nickName", u.Nickname, "lastDownload", u.LastDownload.ToString(),
                        "isDiscount", Data.DailyDeal < 0 ? "1" : "0", "discountId", Data.DailyDeal.ToString(),
                        "vipDay", Data.VipDay(u).ToString(), "loginLock", u.Locked ? "20000" : "0"); // locked by a memory-tamper report
                case "setPwd":
                    if (u == null) return Res("10001");
                    if (u.Password != Arg("oldPwd")) return Res("-1");
                    u.Password = Arg("pwd");
                    return Res("1");
                case "getUploadRecord": return u?.Backup == null ? Res("0") : Res("1", "time", u.UploadTime);
                case "uploadToCloud":
                    if (u == null || Md5(body) != Arg("md5")) return Res("0");
                    u.Backup = body;
                    u.BackupMd5 = Md5(body);
                    u.UploadTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                    return Res("1", "time", u.UploadTime);
                case "downloadFromCloud":
                    // one full download each 8 hours (the game's download cooldown)
                    if (u?.Backup == null) return Res("0");
                    if (u.LastDownload > ServerData.Millis(DateTime.Now.AddHours(-8))) return Res("-1", "lastDownload", u.LastDownload.ToString());
                    u.LastDownload = ServerData.Millis(DateTime.Now);
                    return Res("1", "object", new Dictionary<string, object> { ["md5"] = u.BackupMd5, ["downloadURl"] = baseUrl + "files/backup?userId=" + u.Id });
                case "files/backup": return u?.Backup;
                case "getWorldList":
                case "getCharacterList":
                    if (u == null) return Res("10001");
                    bool worlds = path == "getWorldList";
                    return Res("1", worlds ? "serverWorld" : "serverCharacter", Names(u, worlds).Select((n, i) => new Dictionary<string, object> { ["index"] = i + 1, [worlds ? "worldName" : "characterName"] = n }).ToList());
                case "downloadWorld":
                case "downloadCharacter":
                    byte[] file = Part(u, path == "downloadWorld", index);
                    if (file == null) return Res("0");
                    return Res("1", "profile", new Dictionary<string, object> { ["md5"] = Md5(file), ["downloadURl"] = baseUrl + "files/" + path + "?userId=" + u.Id + "&index=" + index });
                case "files/downloadWorld":
                case "files/downloadCharacter": return Part(u, path == "files/downloadWorld", index);
                case "syncActivityItems":
                    if (u == null) return Res("10001");
                    u.ActivityItems = Arg("contents");
                    return Res("1");
                case "VIPSetPay": // a VIP order counts once the server finished it as paid; its account's VIP period starts that day
                    if (!Data.Orders.TryGetValue(Arg("orderId"), out Order vip) || vip.Status != 1) return Res("0");
                    User buyer = Data.User(vip.UserId);
                    if (Data.VipDay(buyer) == 0) buyer.VipSince = DateTime.Today;
                    return Res("1", "vipDay", Data.VipDay(buyer).ToString());
                case "exchange":
                {
                    // the gift code's awards, once per code and once per batch and role
                    if (!Data.GiftCodes.TryGetValue(Arg("GiftCode"), out GiftCode code)) return new Dictionary<string, object> { ["Code"] = 3 };
                    if (code.UsedBy != null) return new Dictionary<string, object> { ["Code"] = 4 };
                    if (!Data.RedeemedBatches.Add(Arg("RoleId") + "|" + code.Batch)) return new Dictionary<string, object> { ["Code"] = 7 };
                    code.UsedBy = Arg("RoleId");
                    return new Dictionary<string, object> { ["Code"] = 1, ["Awards"] = code.Awards.Select(a => new Dictionary<string, object> { ["Award"] = a }).ToList() };
                }
                default: return null;
            }
        }

        // The worlds (folders under worlds/) or characters (characters/*.chr) in a user's backup, at most 5 as the game lists them.
        static List<string> Names(User u, bool worlds)
        {
            if (u.Backup == null) return new List<string>();
            using (var zip = new ZipArchive(new MemoryStream(u.Backup)))
                return zip.Entries.Select(e => e.FullName.Split('/'))
                    .Where(p => worlds ? p.Length > 2 && p[0] == "worlds" : p.Length == 2 && p[0] == "characters" && p[1].EndsWith(".chr"))
                    .Select(p => worlds ? p[1] : p[1].Substring(0, p[1].Length - 4)).Distinct().Take(5).ToList();
        }

        // A world of the backup as a zip of its own (entries relative to its folder, each with its own time, so every build has the same bytes and MD5), or a character's .chr file; index counts from 1.
        static byte[] Part(User u, bool world, int index)
        {
            List<string> names = u == null ? new List<string>() : Names(u, world);
            if (index < 1 || index > names.Count) return null;
            var result = new MemoryStream();
            using (var zip = new ZipArchive(new MemoryStream(u.Backup)))
            {
                if (!world)
                {
                    using (Stream s = zip.GetEntry("characters/" + names[index - 1] + ".chr").Open()) s.CopyTo(result);
                    return result.ToArray();
                }
                string prefix = "worlds/" + names[index - 1] + "/";
                using (var part = new ZipArchive(result, ZipArchiveMode.Create, true))
                    foreach (ZipArchiveEntry e in zip.Entries.Where(e => e.FullName.StartsWith(prefix)))
                    {
                        ZipArchiveEntry copy = part.CreateEntry(e.FullName.Substring(prefix.Length));
                        copy.LastWriteTime = e.LastWriteTime;
                        using (Stream from = e.Open(), to = copy.Open()) from.CopyTo(to);
                    }
            }
            return result.ToArray();
        }
    }
}
