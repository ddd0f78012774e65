// LAN play between game instances on this machine: each instance is a host process (the start
// program, paced, commands piped in) with its own save folder and its own loopback address.
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>
    /// LAN lobby and room tests. Each side of a room is a separate Instance process with its own
    /// loopback address, and each process's discovery address is set to the other's address, so the
    /// two find each other's rooms.
    /// </summary>
    public class LanTests
    {
        /// <summary>
        /// Two different loopback addresses, so both processes can listen on the same machine. Each
        /// instance also saves its own address, and the LocalNetData checks below tell host and
        /// guest apart by it.
        /// </summary>
        const string HostIP = "127.0.0.2", GuestIP = "127.0.0.3";

        /// <summary>Both instances in the LAN lobby; the host has opened room abc with password 12.</summary>
        internal static void OpenRoom(Instance host, Instance guest)
        {
            // Commands are written at once and played in order. The 130 waited frames come before
            // the first click, so the menu's parts exist by then.
            host.Run("wait 130", "click Multiple Player G", "click ButtonMultiplePlayer2",
                "type InputFieldLocalServerName abc", "type InputFieldLocalServerPassword 12", "click ButtonStartServer");
            guest.Run("wait 130", "click Multiple Player G", "click ButtonMultiplePlayer2");
            // Shows asks for a screen every half second for up to 20 seconds. The host listing
            // itself in slot 1 means its room is open, and the room's name on the guest means
            // discovery found it.
            Assert.True(host.Shows("TextLocalPlayerIP1: \"127.0.0.2\""));
            Assert.True(guest.Shows("TextLocalHouseName1: \"abc\""));
        }

        /// <summary>The guest joins the open room by its typed address.</summary>
        internal static void Join(Instance host, Instance guest)
        {
            // The guest joins by the host's typed address and the room's password, not by picking
            // a lobby row.
            guest.Run("type InputFieldLocalIP 127.0.0.2", "type InputFieldLocalPassword 12", "click ButtonLocalJoinServer");
            // The join is checked on the host's side: the guest's address appears in its slot 2.
            Assert.True(host.Shows("TextLocalPlayerIP2: \"127.0.0.3\""));
        }

        [Fact]
        public void ARoomIsFoundJoinedWithItsPasswordAndStarted()
        {
            // Disposing each instance sends quit, kills the process if it has not ended after five
            // seconds, and deletes its save folder.
            using (var host = new Instance(HostIP, GuestIP))
            using (var guest = new Instance(GuestIP, HostIP))
            {
                OpenRoom(host, guest);
                // Lobby row 1 shows the room's name, its host's address and a count of 1, the host
                // alone.
                Assert.True(guest.Shows("TextLocalHouseName1: \"abc\"", "TextLocalHouseIP1: \"127.0.0.2\"", "TextLocalHouseCount1: \"1\""));

                // Clicking the row picks the room, then 13, a wrong password, is tried.
                guest.Run("click ImageLocalHouse1", "type InputFieldLocalPassword 13", "click ButtonLocalJoinServer");
                // With a three-second limit, this only proves that no slot 2 appeared on the guest
                // within that window.
                Assert.False(guest.Shows("TextLocalPlayerIP2", 3));
                // Retry with the right password.
                guest.Run("type InputFieldLocalPassword 12", "click ButtonLocalJoinServer");
                Assert.True(guest.Shows("TextLocalPlayerIP1: \"127.0.0.2\"", "TextLocalPlayerIP2: \"127.0.0.3\""));
                Assert.True(host.Shows("TextLocalPlayerIP2: \"127.0.0.3\""));

                // Only the host starts the game, and both instances must load Main1.
                host.Run("click ButtonStartLocalNetServer");
                Assert.True(host.Shows("scene: Main1"));
                Assert.True(guest.Shows("scene: Main1"));
                // The two NetSetData saves differ only in the letter after "X": upper case on the
                // host, lower case on the joiner.
                Assert.StartsWith("10001XL", host.Save("NetSetData.txt"));
                Assert.StartsWith("10001Xl", guest.Save("NetSetData.txt"));
                // The LocalNetData saves match in their first five lines, the four slots included,
                // and differ in the last line: each instance's own address.
                Assert.Equal("10000\r\n127.0.0.2\r\n127.0.0.3\r\n\r\n\r\n127.0.0.2\r\n", host.Save("LocalNetData.txt"));
                Assert.Equal("10000\r\n127.0.0.2\r\n127.0.0.3\r\n\r\n\r\n127.0.0.3\r\n", guest.Save("LocalNetData.txt"));
            }
        }

        [Fact]
        public void AStartRightAfterAJoinTakesTheJoinerToTheHost()
        {
            using (var host = new Instance(HostIP, GuestIP))
            using (var guest = new Instance(GuestIP, HostIP))
            {
                // A room without a password, started as soon as the joiner is in.
                host.Run("wait 130", "click Multiple Player G", "click ButtonMultiplePlayer2",
                    "type InputFieldLocalServerName abc", "click ButtonStartServer");
                // The room has no password, so the join below is clicked without typing one.
                guest.Run("wait 130", "click Multiple Player G", "click ButtonMultiplePlayer2");
                Assert.True(guest.Shows("TextLocalHouseName1: \"abc\""));
                guest.Run("click ImageLocalHouse1", "click ButtonLocalJoinServer");
                // The host is started as soon as its output holds the line for the guest's address
                // joining, without waiting for its slot to show.
                Assert.True(host.Logged("127.0.0.3加入服务器"));
                host.Run("click ButtonStartLocalNetServer");

                // A P1 avatar on the guest means it reached the game with the host as the other
                // hero.
                Assert.True(guest.Shows(screen => screen.Contains("\nP1: ")));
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
                // The kicked guest gets the kick message box and is back in the lobby, where it
                // still lists room abc.
                Assert.True(guest.Shows("MessageBoxText: \"您以被剔除当前游戏房间\"", "TextLocalHouseName1: \"abc\""));

                // The join fields still hold the address and password typed in Join, so only the
                // button is clicked.
                guest.Run("click ButtonLocalJoinServer");
                Assert.True(guest.Shows("TextLocalPlayerIP2: \"127.0.0.3\""));
                // Back in the lobby, once the rows are refreshed, the room counts its host alone.
                guest.Run("click ButtonLocalRoomExit", "wait 150");
                // The 150 frames let the lobby rows refresh after leaving the room.
                Assert.True(guest.Shows("TextLocalHouseCount1: \"1\""));
            }
        }
    }

    /// <summary>
    /// In-game sync tests. Both players enter Main1 through the same lobby steps as LanTests.
    /// </summary>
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
                // Run returns the instance, so calls chain. Key model 1 is picked in settings
                // before keys are held, here A for 400 frames.
                host.Run(keys).Run("key A 400");
                // The guest walks right for 60 frames, then sends "hello" through the command
                // window.
                guest.Run(keys).Run("key D 60", "click ImageMessage", "type InputFieldCommand hello", "click ButtonCommandSubmit");

                // Each shows the other's hero, and no avatar for its own slot.
                Assert.True(host.Shows(screen => Instance.At(screen, "P2").x > 0.3f && !screen.Contains("\nP1: ")));
                // The guest shows the host's hero as P1 and no P2, the avatar its own slot would
                // have.
                Assert.True(guest.Shows(screen => screen.Contains("\nP1: ") && !screen.Contains("\nP2: ")));
                // The chat arrives on the host prefixed with the sender's slot, "P2:".
                Assert.True(host.Shows("TextMessage1: \"P2:hello"));
                // The slime spawned near the host's hero shows on the joiner and follows its hops there.
                Assert.True(guest.Shows(screen => Instance.At(screen, "Slime0").x > -9.5f));
                // The joiner walks up to it and attacks: on the host its avatar's sword lowers the life published for the slime.
                guest.Run("key A 400");
                // The guest is close enough once the slime is at most 2 units left of its hero: a
                // hero at x -8 and a slime at -9.5 passes, since -9.5 > -10. The limit is 40
                // seconds.
                Assert.True(guest.Shows(screen => Instance.At(screen, "Slime0").x > Instance.At(screen, "Player0").x - 2, 40));
                // Holding J for 300 frames attacks.
                guest.Run("key J 300");
                // The host's screen lists the life published for the slime between "MSSlime0$$"
                // and "X". The test passes once any such number, read as an int, is below 10.
                Assert.True(host.Shows(screen => Regex.Matches(screen, @"MSSlime0\$\$(-?\d+)X").Cast<Match>().Any(m => int.Parse(m.Groups[1].Value) < 10), 40));
            }
        }

        [Fact]
        public void ASecondGameInTheSameRunIsPlayedAsTheFirst()
        {
            using (var host = new Instance("127.0.0.2", "127.0.0.3"))
            using (var guest = new Instance("127.0.0.3", "127.0.0.2"))
            {
                // A first game that both leave, then a second room and game.
                for (int game = 1; game <= 2; game++)
                {
                    LanTests.OpenRoom(host, guest);
                    LanTests.Join(host, guest);
                    host.Run("click ButtonStartLocalNetServer");
                    Assert.True(host.Shows("scene: Main1"));
                    Assert.True(guest.Shows("scene: Main1"));
                    // Only after the first game do both click ButtonExitGame. The loop then opens
                    // and joins a new room from the same processes.
                    if (game == 1) { host.Run("click ButtonExitGame"); guest.Run("click ButtonExitGame"); }
                }
                // Each sees the other's hero walk, and the joiner's menu took the way back without a fault.
                string[] keys = { "click ButtonSet", "set DropdownKeyModel 1", "click PanelSet" };
                // The host walks left and the guest right, so each sees the other's avatar move
                // past 0.3 units toward its side.
                host.Run(keys).Run("key A 60");
                guest.Run(keys).Run("key D 60");
                Assert.True(host.Shows(screen => Instance.At(screen, "P2").x > 0.3f));
                Assert.True(guest.Shows(screen => Instance.At(screen, "P1").x < -0.3f));
                // This check looks for a stack frame of UDPServer.FixedUpdate anywhere in the
                // guest's output, waiting only one second.
                Assert.False(guest.Logged("at UDPServer.FixedUpdate", 1));
            }
        }

        [Fact]
        public void WithThreePlayersEachOtherHeroShowsItsOwnPlayer()
        {
            // The third instance's discovery address is the host's, like the guest's.
            using (var host = new Instance("127.0.0.2", "127.0.0.3"))
            using (var guest = new Instance("127.0.0.3", "127.0.0.2"))
            using (var third = new Instance("127.0.0.4", "127.0.0.2"))
            {
                LanTests.OpenRoom(host, guest);
                LanTests.Join(host, guest);
                // The 60 extra frames come after the LAN tab opens, before the typed join.
                third.Run("wait 130", "click Multiple Player G", "click ButtonMultiplePlayer2", "wait 60",
                    "type InputFieldLocalIP 127.0.0.2", "type InputFieldLocalPassword 12", "click ButtonLocalJoinServer");
                // The third player takes slot 3 on the host.
                Assert.True(host.Shows("TextLocalPlayerIP3: \"127.0.0.4\""));
                host.Run("click ButtonStartLocalNetServer");
                Assert.True(third.Shows("scene: Main1"));

                // The joiner walks while the host and the third player stand.
                guest.Run("click ButtonSet", "set DropdownKeyModel 1", "click PanelSet", "key D 600");
                // The walking guest shows as P2 and the standing third player as P3, each with its
                // own animation state.
                Assert.True(host.Shows(screen => screen.Contains("\nP2: animation 走路") && screen.Contains("\nP3: animation 站立")));
                // On the third instance the host is P1 and the guest P2, so each avatar follows
                // its own player's state.
                Assert.True(third.Shows(screen => screen.Contains("\nP1: animation 站立") && screen.Contains("\nP2: animation 走路")));
                // The host sends the players' states while their messages come in.
                Assert.False(host.Logged("Collection was modified", 1));
            }
        }
    }

    /// <summary>
    /// One side of the room is a raw UDP socket in this process, which sends and checks the
    /// messages by hand.
    /// </summary>
    public class LanRoomStateTests
    {
        [Fact]
        public void ASlotTheHostEmptiesIsEmptiedOnTheJoiner()
        {
            // The room's host is played here, on its UDP port: it lists a third player, then empties that slot.
            using (var room = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            using (var guest = new Instance("127.0.0.3", "127.0.0.2"))
            {
                // Binding the host's address and port 10630 takes the room host's place. The guest
                // instance looks for rooms at that address.
                room.Bind(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 10630));
                // With a 20-second timeout, ReceiveFrom throws if no datagram comes, which ends
                // the test.
                room.ReceiveTimeout = 20000;
                var to = new IPEndPoint(IPAddress.Parse("127.0.0.3"), 10630);
                Action<string> send = m => room.SendTo(Encoding.UTF8.GetBytes(m), to);
                guest.Run("wait 130", "click Multiple Player G", "click ButtonMultiplePlayer2", "wait 60",
                    "type InputFieldLocalIP 127.0.0.2", "type InputFieldLocalPassword 12", "click ButtonLocalJoinServer");
                // The join request is read until one datagram starts with "SIWJOIN12", the join
                // word followed by the typed password.
                var buffer = new byte[256];
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                while (!Encoding.UTF8.GetString(buffer).StartsWith("SIWJOIN12")) room.ReceiveFrom(buffer, ref from);
                // "RoomPlayer2" is the reply that a real host sends a joiner, as the last test
                // hears after SIWJOIN.
                send("RoomPlayer2");
                // A state message lists each slot as P1 to P4, each followed by its address or by
                // nothing, with each entry ending in "\r\n". Here slot 3 holds 127.0.0.2.
                send("StateP1127.0.0.2\r\nP2127.0.0.3\r\nP3127.0.0.2\r\nP4\r\n");
                Assert.True(guest.Shows("TextLocalPlayerIP3: \"127.0.0.2\""));
                // The same list with slot 3 emptied. The pause gives the guest time to take it in
                // before StartGame.
                send("StateP1127.0.0.2\r\nP2127.0.0.3\r\nP3\r\nP4\r\n");
                Thread.Sleep(2500);
                send("StartGame");
                Assert.True(guest.Shows("scene: Main1"));
                // The guest's save has slot 3 empty, so the emptied slot reached it before the
                // game started.
                Assert.Equal("10000\r\n127.0.0.2\r\n127.0.0.3\r\n\r\n\r\n127.0.0.3\r\n", guest.Save("LocalNetData.txt"));
            }
        }

        [Fact]
        public void ALeaveSentAsThePlayerIsKickedLeavesTheRoomOpen()
        {
            // The joiner is played here, on its UDP port: it leaves just as the host kicks it, then joins again.
            using (var player = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            using (var host = new Instance("127.0.0.2", "127.0.0.3"))
            {
                player.Bind(new IPEndPoint(IPAddress.Parse("127.0.0.3"), 10630));
                // The one-second timeout lets heard poll its own 20-second deadline. A timeout
                // throws SocketException, which heard skips.
                player.ReceiveTimeout = 1000;
                var to = new IPEndPoint(IPAddress.Parse("127.0.0.2"), 10630);
                Action<string> send = m => player.SendTo(Encoding.UTF8.GetBytes(m), to);
                // heard reads datagrams until one starts with the given text, skipping all others,
                // and returns false after 20 seconds.
                Func<string, bool> heard = start =>
                {
                    for (var end = DateTime.UtcNow.AddSeconds(20); DateTime.UtcNow < end;)
                    {
                        // A fresh buffer for each read keeps bytes of an earlier, longer datagram
                        // out of the prefix check.
                        var buffer = new byte[256];
                        EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                        try { player.ReceiveFrom(buffer, ref from); } catch (SocketException) { continue; }
                        if (Encoding.UTF8.GetString(buffer).StartsWith(start)) return true;
                    }
                    return false;
                };
                host.Run("wait 130", "click Multiple Player G", "click ButtonMultiplePlayer2",
                    "type InputFieldLocalServerName abc", "click ButtonStartServer");
                Assert.True(host.Shows("TextLocalPlayerIP1: \"127.0.0.2\""));
                // The room has no password, so the bare join word is sent.
                send("SIWJOIN");
                Assert.True(heard("RoomPlayer2"));
                host.Run("click ButtonLocalPlayerX2");
                // "END" is what the host sends the player it kicks.
                Assert.True(heard("END"));
                // The leave message for slot 2 is sent after the kick, as if the two had crossed.
                send("SIWEnd2");
                send("SIWJOIN");
                // The room still answers a new join with slot 2, and the host shows the player
                // there again.
                Assert.True(heard("RoomPlayer2"));
                Assert.True(host.Shows("TextLocalPlayerIP2: \"127.0.0.3\""));
            }
        }
    }
}
