// The online game: the stand-in server and game instances as their own processes (paced, as a
// person plays them), on loopback only; every process is ended when a test ends.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Tests
{
    public class OnlineTests
    {
        /// <summary>A program of the solution run under Mono, fed commands and read back.</summary>
        sealed class Proc : IDisposable
        {
            readonly Process process;
            readonly StringBuilder output = new StringBuilder();
            readonly string folder = Path.Combine(Path.GetTempPath(), "game-online-" + Guid.NewGuid().ToString("N"));

            public Proc(string exe, string args = "")
            {
                var start = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe) + " " + args)
                {
                    UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true,
                    StandardOutputEncoding = new UTF8Encoding(false),
                };
                start.EnvironmentVariables["UNITY_PERSISTENT_DATA_PATH"] = folder;
                process = Process.Start(start);
                process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
                process.BeginOutputReadLine();
            }

            public string Output { get { lock (output) return output.ToString(); } }
            public void Send(params string[] lines) { foreach (var l in lines) process.StandardInput.WriteLine(l); }
            public void Stop() { process.Kill(); process.WaitForExit(); }

            /// <summary>Waits until the output holds the text.</summary>
            public bool Logged(string text, int seconds = 30)
            {
                for (var end = DateTime.UtcNow.AddSeconds(seconds); DateTime.UtcNow < end; Thread.Sleep(100))
                    if (Output.Contains(text)) return true;
                return false;
            }

            /// <summary>Shows the screen until one of its lines matches; that screen, or null when time is up.</summary>
            public string Screen(Func<string, bool> match, int seconds = 30)
            {
                for (var end = DateTime.UtcNow.AddSeconds(seconds); DateTime.UtcNow < end && !process.HasExited;)
                {
                    int from = Output.Length;
                    Send("show");
                    while (DateTime.UtcNow < end && Output.IndexOf("scene: ", from) < 0) Thread.Sleep(50);
                    Thread.Sleep(200);
                    var shown = Output;
                    int at = shown.IndexOf("scene: ", from);
                    if (at >= 0 && shown.Substring(at).Split('\n').Any(l => match(l.TrimEnd('\r')))) return shown.Substring(at);
                    Send("wait 10");
                }
                return null;
            }

            public void Dispose()
            {
                try { Send("quit"); } catch (IOException) { }
                if (!process.WaitForExit(5000)) Stop();
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        static Proc Server(out int port)
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var server = new Proc("GameServer.exe", "127.0.0.1 " + port);
            Assert.True(server.Logged("listening"));
            return server;
        }

        /// <summary>A game that logs in from the menu's online tab with the server's address typed in.</summary>
        static Proc Game(string name, int port, Proc server)
        {
            var game = new Proc("Host.exe");
            game.Send("wait 130", "click Multiple Player G", "type InputFieldMultiplePlayerIP 127.0.0.1",
                "type InputFieldMultiplePlayerPort " + port, "type InputFieldMultiplePlayerUserName " + name,
                "click ButtonMultiplePlayerStart");
            Assert.True(server.Logged("login " + name));
            return game;
        }

        static Func<string, bool> Avatar(string name) => l => l.StartsWith(name.PadRight(13) + "Player:");
        static float X(string line) => float.Parse(Regex.Match(line, @"at \((-?[\d.]+),").Groups[1].Value, CultureInfo.InvariantCulture);

        [Fact]
        public void PlayersSeeEachOtherWalkAndChat()
        {
            using (var server = Server(out int port))
            using (var a = Game("Ann", port, server))
            using (var b = Game("Bob", port, server))
            {
                var seen = b.Screen(Avatar("Ann"));
                Assert.NotNull(seen);
                float x = X(seen.Split('\n').First(Avatar("Ann")));
                a.Send("click ButtonSet", "wait 1", "set DropdownKeyModel 1", "click PanelSet", "key D 120");
                Assert.NotNull(b.Screen(l => Avatar("Ann")(l) && X(l) > x + 0.5f));
                a.Send("click ImageMessage", "type InputFieldCommand hi", "click ButtonCommandSubmit");
                Assert.NotNull(b.Screen(l => l.StartsWith("TextMessage1: \"hi\\n")));
            }
        }

        [Fact]
        public void APlayerWhoLeavesIsGoneForTheOthers()
        {
            using (var server = Server(out int port))
            using (var a = Game("Ann", port, server))
            using (var b = Game("Bob", port, server))
            {
                Assert.NotNull(a.Screen(Avatar("Bob")));
                b.Send("click ButtonExitGame");
                Assert.NotNull(b.Screen(l => l == "scene: StartScene"));
                var seen = a.Screen(l => l.Contains("玩家:Bob已掉出连接"));
                Assert.NotNull(seen);
                Assert.DoesNotContain(seen.Split('\n'), l => Avatar("Bob")(l));
            }
        }

        [Fact]
        public void WhenTheServerStopsThePlayerIsToldAndSentBackToTheMenu()
        {
            using (var server = Server(out int port))
            using (var a = Game("Ann", port, server))
            {
                Assert.NotNull(a.Screen(l => l == "scene: Main1"));
                server.Stop();
                var seen = a.Screen(l => l == "MessageBoxText: \"您已掉出连接!\"");
                Assert.NotNull(seen);
                Assert.Contains("TextMessage1: \"掉出连接", seen);
                Assert.NotNull(a.Screen(l => l == "scene: StartScene", 10));
            }
        }
    }
}
