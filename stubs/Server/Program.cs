// Stand-in for the game's servers: starts them on 127.0.0.1 and runs until Ctrl+C.
using System;
using System.Threading;

namespace Server
{
    public static class Program
    {
        public static void Main()
        {
            ServerData data = ServerData.Load();
            var socket = new SocketServer(data);
            socket.Start(int.Parse(Environment.GetEnvironmentVariable("GAME_SOCKET_PORT") ?? "10086"));
            Console.WriteLine("socket server on 127.0.0.1:" + socket.Port);
            var http = new HttpServer(data);
            string url = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
            http.Start(url == null ? 10087 : new Uri(url).Port);
            Console.WriteLine("web server on http://127.0.0.1:" + http.Port + "/");
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            socket.Stop();
            http.Stop();
        }
    }
}
