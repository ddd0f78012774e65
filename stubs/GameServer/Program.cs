// Plain stand-in for the game's online server (the server itself is not part of the project).
// It listens on the address and port given to it, takes GameNetWork's lines ending in "\r\n" and
// passes on what the clients send: the first line of a client is its login; "PS" state lines go
// to every other client as "PS" + the user's 13-character name + ":" + the rest of the line;
// "Hi" chat lines go to every client; "EN" (leaving) or a closed connection sends "EN" + the
// name to the others. A line typed on the console goes to every client as it is ("MS…", "TF…").
// Start: mono stubs/GameServer/bin/Debug/net48/GameServer.exe 127.0.0.1 10629
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        sealed class Client
        {
            public TcpClient Tcp;
            public Stream Stream;
            public string Name;  // 13 characters, padded with spaces; null until the login
        }

        static readonly List<Client> clients = new List<Client>();

        public static int Main(string[] args)
        {
            Console.OutputEncoding = new UTF8Encoding(false);
            if (args.Length != 2 || !IPAddress.TryParse(args[0], out var ip) || !IPAddress.IsLoopback(ip)
                || !int.TryParse(args[1], out int port))
            {
                Console.Error.WriteLine("usage: GameServer.exe LOOPBACK-ADDRESS PORT   (e.g. 127.0.0.1 10629)");
                return 2;
            }
            var listener = new TcpListener(ip, port);
            listener.Start();
            Log("listening on " + ip + ":" + port);
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                    if (line != "") Send(line, null, true);
            }) { IsBackground = true }.Start();
            for (;;)
            {
                var tcp = listener.AcceptTcpClient();
                tcp.NoDelay = true;
                var c = new Client { Tcp = tcp, Stream = tcp.GetStream() };
                new Thread(() => Serve(c)) { IsBackground = true }.Start();
            }
        }

        /// <summary>Reads one client's lines until it leaves or its connection closes.</summary>
        static void Serve(Client c)
        {
            var reader = new StreamReader(c.Stream, new UTF8Encoding(false));
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (c.Name == null)
                    {
                        // Login: method (4), "X", user name (13, padded with tabs), "XY", password (18), "KS", account (10).
                        if (line.Length < 50 || line[4] != 'X' || line.Substring(18, 2) != "XY" || line.Substring(38, 2) != "KS") break;
                        string name = line.Substring(5, 13).TrimEnd('\t', ' ');
                        if (name == "") break;
                        c.Name = name.PadRight(13);
                        lock (clients) clients.Add(c);
                        Log("login " + name + " (account " + line.Substring(40, 10) + ") from " + c.Tcp.Client.RemoteEndPoint);
                    }
                    else if (line.StartsWith("PS")) Send("PS" + c.Name + ":" + line.Substring(2), c, false);
                    else if (line.StartsWith("Hi")) Send(line, null, true);
                    else if (line.StartsWith("EN")) break;
                }
            }
            catch (IOException) { }
            bool known;
            lock (clients) known = clients.Remove(c);
            c.Tcp.Close();
            if (!known) return;
            Log("left " + c.Name.TrimEnd());
            Send("EN" + c.Name, c, false);
        }

        /// <summary>Sends a line to every logged-in client, or to every one but the sender.</summary>
        static void Send(string line, Client from, bool toSender)
        {
            var bytes = Encoding.UTF8.GetBytes(line + "\r\n");
            Client[] all;
            lock (clients) all = clients.ToArray();
            foreach (var c in all)
            {
                if (c == from && !toSender) continue;
                try { lock (c) c.Stream.Write(bytes, 0, bytes.Length); }
                catch (Exception) { }  // its own reader sees the closed connection and announces it
            }
        }

        static void Log(string text)
        {
            lock (clients) Console.WriteLine(text);
        }
    }
}
