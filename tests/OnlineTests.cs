// The online game: the stand-in server and game instances as their own processes (paced, as a
// person plays them), on loopback only; every process is ended when a test ends.
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class OnlineTests
    {
        /// <summary>
        /// Binds a listener to port 0 so the system picks a free loopback port, reads that port and
        /// frees it. It then starts GameServer.exe on the port and waits for the server to log
        /// "listening".
        /// </summary>
        static Instance Server(out int port)
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var server = Instance.Of("GameServer.exe", "127.0.0.1 " + port);
            Assert.True(server.Logged("listening"));
            return server;
        }

        /// <summary>
        /// Starts Host.exe and waits 130 steps before the login clicks.
        /// </summary>
        static Instance Game(string name, int port, Instance server) => LogIn(Instance.Of("Host.exe").Run("wait 130"), name, port, server);

        /// <summary>A game that logs in from the menu's online tab with the server's address typed in.</summary>
        static Instance LogIn(Instance game, string name, int port, Instance server)
        {
            game.Run("click Multiple Player G", "type InputFieldMultiplePlayerIP 127.0.0.1",
                "type InputFieldMultiplePlayerPort " + port, "type InputFieldMultiplePlayerUserName " + name,
                "click ButtonMultiplePlayerStart");
            // Waits up to 30 seconds for the server to log this name, and fails the test if the
            // line never comes.
            Assert.True(server.Logged("login " + name));
            return game;
        }

        /// <summary>
        /// Matches a screen line that starts with the name padded to 13 characters and then
        /// "Player:", so "Ann" is followed by 10 spaces.
        /// </summary>
        static Func<string, bool> Avatar(string name) => l => l.StartsWith(name.PadRight(13) + "Player:");
        /// <summary>
        /// Matches a TextMessage1 line whose quoted text starts with the chat text and then an
        /// escaped newline, so the message must be the first entry shown.
        /// </summary>
        static Func<string, bool> Said(string text) => l => l.StartsWith("TextMessage1: \"" + text + "\\n");
        /// <summary>
        /// Opens the chat, types into InputFieldCommand and submits.
        /// </summary>
        static void Chat(Instance game, string text) => game.Run("click ImageMessage", "type InputFieldCommand " + text, "click ButtonCommandSubmit");
        /// <summary>
        /// Reads the first number in "at (x," culture-invariantly, so the dot is always the decimal
        /// mark.
        /// </summary>
        static float X(string line) => float.Parse(Regex.Match(line, @"at \((-?[\d.]+),").Groups[1].Value, CultureInfo.InvariantCulture);

        [Fact]
        public void PlayersSeeEachOtherWalkAndChat()
        {
            using (var server = Server(out int port))
            using (var a = Game("Ann", port, server))
            using (var b = Game("Bob", port, server))
            {
                // Bob must see Ann before she walks, which gives the x she starts from.
                var seen = b.Screen(Avatar("Ann"));
                Assert.NotNull(seen);
                float x = X(seen.Split('\n').First(Avatar("Ann")));
                // Sets Ann's key model to 1 in settings, closes the panel, then holds D for 120
                // steps.
                a.Run("click ButtonSet", "wait 1", "set DropdownKeyModel 1", "click PanelSet", "key D 120");
                // Ann must show up more than half a unit right of where Bob first saw her.
                Assert.NotNull(b.Screen(l => Avatar("Ann")(l) && X(l) > x + 0.5f));
                Chat(a, "hi");
                Assert.NotNull(b.Screen(Said("hi")));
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
                b.Run("click ButtonExitGame");
                // Bob's exit brings him to StartScene. Ann must then see the 掉出连接 line on a screen
                // that no longer has Bob's avatar.
                Assert.NotNull(b.Screen(l => l == "scene: StartScene"));
                var seen = a.Screen(l => l.Contains("玩家:Bob已掉出连接"));
                Assert.NotNull(seen);
                Assert.DoesNotContain(seen.Split('\n'), l => Avatar("Bob")(l));
            }
        }

        [Fact]
        public void ASecondGameInOneRunLogsInSeesTheOtherAndChats()
        {
            using (var server = Server(out int port))
            using (var a = Game("Ann", port, server))
            using (var b = Game("Bob", port, server))
            {
                b.Run("click ButtonExitGame");
                Assert.NotNull(b.Screen(l => l == "scene: StartScene"));
                // Bob logs in again from the menu inside the same process.
                LogIn(b, "Bob", port, server);
                Assert.NotNull(b.Screen(Avatar("Ann")));
                Assert.NotNull(a.Screen(Avatar("Bob")));
                Chat(b, "again");
                Assert.NotNull(a.Screen(Said("again")));
            }
        }

        [Fact]
        public void ALongChineseChatLineReachesTheOtherAndNobodyIsDropped()
        {
            using (var server = Server(out int port))
            using (var a = Game("Ann", port, server))
            using (var b = Game("Bob", port, server))
            {
                Assert.NotNull(a.Screen(Avatar("Bob")));     // each has the other's state: no 已死亡 line comes after the chat
                Assert.NotNull(b.Screen(Avatar("Ann")));
                // The line is 43 copies of one Chinese character, and both games must show it
                // whole.
                var line = new string('剑', 43);
                Chat(a, line);
                foreach (var game in new[] { a, b })
                {
                    var seen = game.Screen(Said(line));
                    Assert.NotNull(seen);
                    // Neither screen may show the 掉出连接 text.
                    Assert.DoesNotContain("掉出连接", seen);
                }
            }
        }

        [Fact]
        public void WhenTheServerStopsThePlayerIsToldAndSentBackToTheMenu()
        {
            using (var server = Server(out int port))
            using (var a = LogIn(new Instance("127.0.0.2", "127.0.0.3").Run("wait 130"), "Ann", port, server))
            {
                Assert.NotNull(a.Screen(l => l == "scene: Main1"));
                // Kills the server process, so the game's connection ends from the server side.
                server.Stop();
                var seen = a.Screen(l => l == "MessageBoxText: \"您已掉出连接!\"");
                Assert.NotNull(seen);
                Assert.Contains("TextMessage1: \"掉出连接", seen);
                // Within 10 seconds the game must be back on StartScene.
                Assert.NotNull(a.Screen(l => l == "scene: StartScene", 10));
                // A LAN game of its own afterwards shows its chat line, whatever the online game left in its queue.
                a.Run("click Multiple Player G", "click ButtonMultiplePlayer2", "type InputFieldLocalServerName abc",
                    "click ButtonStartServer", "wait 30", "click ButtonStartLocalNetServer");
                Assert.NotNull(a.Screen(l => l == "scene: Main1"));
                Chat(a, "hi");
                Assert.NotNull(a.Screen(Said("P1:hi")));
            }
        }

        [Fact]
        public void APlayerWhoStandsStillStaysInTheOthersGame()
        {
            using (var server = Server(out int port))
            using (var a = Game("Ann", port, server))
            using (var b = Game("Bob", port, server))
            {
                Assert.NotNull(a.Screen(Avatar("Bob")));
                // Bob stands still for longer than the minute after which an avatar whose state stopped coming is removed.
                Assert.False(a.Shows(screen => screen.Contains("\nPlayers: ") && !screen.Split('\n').Any(Avatar("Bob")), 75));
            }
        }
    }
}
