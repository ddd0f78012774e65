// LAN play between game instances on this machine: each instance is a host process (the start
// program, paced, commands piped in) with its own save folder and its own loopback address.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Threading;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class LanTests
    {
        const string HostIP = "127.0.0.2", GuestIP = "127.0.0.3";

        /// <summary>Both instances in the LAN lobby; the host has opened room abc with password 12.</summary>
        internal static void OpenRoom(Instance host, Instance guest)
        {
            host.Run("wait 130", "click Multiple Player G", "click ButtonMultiplePlayer2",
                "type InputFieldLocalServerName abc", "type InputFieldLocalServerPassword 12", "click ButtonStartServer");
            guest.Run("wait 130", "click Multiple Player G", "click ButtonMultiplePlayer2");
            Assert.True(host.Shows("TextLocalPlayerIP1: \"127.0.0.2\""));
            Assert.True(guest.Shows("TextLocalHouseName1: \"abc\""));
        }

        /// <summary>The guest joins the open room by its typed address.</summary>
        internal static void Join(Instance host, Instance guest)
        {
            guest.Run("type InputFieldLocalIP 127.0.0.2", "type InputFieldLocalPassword 12", "click ButtonLocalJoinServer");
            Assert.True(host.Shows("TextLocalPlayerIP2: \"127.0.0.3\""));
        }

        [Fact]
        public void ARoomIsFoundJoinedWithItsPasswordAndStarted()
        {
            using (var host = new Instance(HostIP, GuestIP))
            using (var guest = new Instance(GuestIP, HostIP))
            {
                OpenRoom(host, guest);
                Assert.True(guest.Shows("TextLocalHouseName1: \"abc\"", "TextLocalHouseIP1: \"127.0.0.2\"", "TextLocalHouseCount1: \"1\""));

                guest.Run("click ImageLocalHouse1", "type InputFieldLocalPassword 13", "click ButtonLocalJoinServer");
                Assert.False(guest.Shows("TextLocalPlayerIP2", 3));
                guest.Run("type InputFieldLocalPassword 12", "click ButtonLocalJoinServer");
                Assert.True(guest.Shows("TextLocalPlayerIP1: \"127.0.0.2\"", "TextLocalPlayerIP2: \"127.0.0.3\""));
                Assert.True(host.Shows("TextLocalPlayerIP2: \"127.0.0.3\""));

                host.Run("click ButtonStartLocalNetServer");
                Assert.True(host.Shows("scene: Main1"));
                Assert.True(guest.Shows("scene: Main1"));
                Assert.StartsWith("10001XL", host.Save("NetSetData.txt"));
                Assert.StartsWith("10001Xl", guest.Save("NetSetData.txt"));
                Assert.Equal("10000\r\n127.0.0.2\r\n127.0.0.3\r\n\r\n\r\n127.0.0.2\r\n", host.Save("LocalNetData.txt"));
                Assert.Equal("10000\r\n127.0.0.2\r\n127.0.0.3\r\n\r\n\r\n127.0.0.3\r\n", guest.Save("LocalNetData.txt"));
            }
        }

        [Fact]
        public void AKickedPlayerIsToldAndALeaverFreesTheSlot()
        {
            using (var host = new Instance(HostIP, GuestIP))
            using (var guest = new Instance(GuestIP, HostIP))
            {
                OpenRoom(host, guest);
                Join(host, guest);

                host.Run("click ButtonLocalPlayerX2");
                Assert.True(guest.Shows("MessageBoxText: \"您以被剔除当前游戏房间\"", "TextLocalHouseName1: \"abc\""));

                guest.Run("click ButtonLocalJoinServer");
                Assert.True(guest.Shows("TextLocalPlayerIP2: \"127.0.0.3\""));
                // Back in the lobby, once the rows are refreshed, the room counts its host alone.
                guest.Run("click ButtonLocalRoomExit", "wait 150");
                Assert.True(guest.Shows("TextLocalHouseCount1: \"1\""));
            }
        }
    }

    public class LanGameTests
    {
        [Fact]
        public void TheOtherHeroTheSlimeAndChatReachTheOtherInstance()
        {
            using (var host = new Instance("127.0.0.2", "127.0.0.3"))
            using (var guest = new Instance("127.0.0.3", "127.0.0.2"))
            {
                LanTests.OpenRoom(host, guest);
                LanTests.Join(host, guest);
                host.Run("click ButtonStartLocalNetServer");
                Assert.True(host.Shows("scene: Main1"));
                Assert.True(guest.Shows("scene: Main1"));

                // Keys as on a PC (the settings' key model); the host walks toward the slime's spawn point (x -10).
                string[] keys = { "click ButtonSet", "set DropdownKeyModel 1", "click PanelSet" };
                host.Run(keys).Run("key A 400");
                guest.Run(keys).Run("key D 60", "click ImageMessage", "type InputFieldCommand hello", "click ButtonCommandSubmit");

                // Each shows the other's hero, and no avatar for its own slot.
                Assert.True(host.Shows(screen => Instance.At(screen, "P2").x > 0.3f && !screen.Contains("\nP1: ")));
                Assert.True(guest.Shows(screen => screen.Contains("\nP1: ") && !screen.Contains("\nP2: ")));
                Assert.True(host.Shows("TextMessage1: \"P2:hello"));
                // The slime spawned near the host's hero shows on the joiner and follows its hops there.
                Assert.True(guest.Shows(screen => Instance.At(screen, "Slime0").x > -9.5f));
                // The joiner walks to it: on the host its avatar's sword lowers the life published for the slime.
                guest.Run("key A 400");
                Assert.True(host.Shows(screen => Regex.Matches(screen, @"MSSlime0\$\$(-?\d+)X").Cast<Match>().Any(m => int.Parse(m.Groups[1].Value) < 10), 40));
            }
        }
    }

    public class LanRoomStateTests
    {
        [Fact]
        public void ASlotTheHostEmptiesIsEmptiedOnTheJoiner()
        {
            // The room's host is played here, on its UDP port: it lists a third player, then empties that slot.
            using (var room = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            using (var guest = new Instance("127.0.0.3", "127.0.0.2"))
            {
                room.Bind(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 10630));
                room.ReceiveTimeout = 20000;
                var to = new IPEndPoint(IPAddress.Parse("127.0.0.3"), 10630);
                Action<string> send = m => room.SendTo(Encoding.UTF8.GetBytes(m), to);
                guest.Run("wait 130", "click Multiple Player G", "click ButtonMultiplePlayer2", "wait 60",
                    "type InputFieldLocalIP 127.0.0.2", "type InputFieldLocalPassword 12", "click ButtonLocalJoinServer");
                var buffer = new byte[256];
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                while (!Encoding.UTF8.GetString(buffer).StartsWith("SIWJOIN12")) room.ReceiveFrom(buffer, ref from);
                send("RoomPlayer2");
                send("StateP1127.0.0.2\r\nP2127.0.0.3\r\nP3127.0.0.2\r\nP4\r\n");
                Assert.True(guest.Shows("TextLocalPlayerIP3: \"127.0.0.2\""));
                send("StateP1127.0.0.2\r\nP2127.0.0.3\r\nP3\r\nP4\r\n");
                Thread.Sleep(2500);
                send("StartGame");
                Assert.True(guest.Shows("scene: Main1"));
                Assert.Equal("10000\r\n127.0.0.2\r\n127.0.0.3\r\n\r\n\r\n127.0.0.3\r\n", guest.Save("LocalNetData.txt"));
            }
        }
    }

    /// <summary>One game instance: the start program in its own process, at a loopback address.</summary>
    sealed class Instance : IDisposable
    {
        readonly Process process;
        readonly List<string> lines = new List<string>();
        readonly string folder = Path.Combine(Path.GetTempPath(), "game-lan-" + Guid.NewGuid().ToString("N"));
        int shows;

        /// <param name="ip">This instance's LAN address (GAME_LAN_IP).</param>
        /// <param name="discovery">Where its lobby looks for rooms (GAME_LAN_DISCOVERY).</param>
        public Instance(string ip, string discovery)
        {
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Host.exe") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8,
            };
            start.EnvironmentVariables["GAME_LAN_IP"] = ip;
            start.EnvironmentVariables["GAME_LAN_DISCOVERY"] = discovery;
            start.EnvironmentVariables["UNITY_PERSISTENT_DATA_PATH"] = folder;
            process = Process.Start(start);
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
        }

        public Instance Run(params string[] commands)
        {
            foreach (var c in commands)
            {
                process.StandardInput.WriteLine(c);
                if (c == "show") shows++;
            }
            process.StandardInput.Flush();
            return this;
        }

        /// <summary>Shows the screen every half second until one shown after this call passes the test; false after the timeout.</summary>
        public bool Shows(Func<string, bool> test, int seconds = 20)
        {
            Settle(30);
            int from;
            lock (lines) from = lines.Count;
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (DateTime.UtcNow < end)
            {
                Run("show");
                Thread.Sleep(500);
                lock (lines)
                {
                    var screens = string.Join("\n", lines.Skip(from)).Split(new[] { "scene: " }, StringSplitOptions.None).Skip(1).Select(screen => "scene: " + screen);
                    if (screens.Any(test)) return true;
                }
            }
            return false;
        }
        public bool Shows(params string[] parts) => Shows(screen => parts.All(screen.Contains));
        public bool Shows(string part, int seconds) => Shows(screen => screen.Contains(part), seconds);

        /// <summary>Where a screen shows an object, or NaN.</summary>
        public static Vector3 At(string screen, string name)
        {
            var m = Regex.Match(screen, "\n" + name + ": .*at \\(([-0-9.]+), ([-0-9.]+), ([-0-9.]+)\\)");
            Func<int, float> f = i => m.Success ? float.Parse(m.Groups[i].Value, CultureInfo.InvariantCulture) : float.NaN;
            return new Vector3(f(1), f(2), f(3));
        }

        /// <summary>Waits until every screen asked for is out.</summary>
        void Settle(int seconds)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (DateTime.UtcNow < end && !process.HasExited)
            {
                lock (lines) if (lines.Count(l => l.StartsWith("scene: ")) >= shows) return;
                Thread.Sleep(100);
            }
        }

        public string Save(string file) => File.ReadAllText(Path.Combine(folder, "Data", file));

        public void Dispose()
        {
            try
            {
                Run("quit");
                if (!process.WaitForExit(5000)) process.Kill();
            }
            catch (Exception) { if (!process.HasExited) process.Kill(); }
            process.WaitForExit();
            process.Dispose();
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }
    }
}
