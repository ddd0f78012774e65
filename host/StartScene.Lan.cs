// StartScene: the multiplayer panel, its online tab and the LAN lobby and room.
using UnityEngine;
using static Host.Ui;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// Builds the hidden multiplayer panel with its two tabs, the LAN lobby and the LAN room;
        /// set and zid come from BuildStartScene.
        /// </summary>
        static void Multiplayer(GameObject canvas, MultiplePlayerSet set, GameObject zid)
        {
            // StartLocalRoom saves LocalNetData.txt through the LocalData on "GameObject".
            GameObject.Find("GameObject").AddComponent<LocalData>();
            // MultiplePlayerSet gets this panel and the same inactive Zid object that
            // MouseDownStart holds.
            var panel = Part("PanelMultiplePlayer", canvas, active: false);
            set.PMPSet = panel;
            set.Zid = zid;
            Label("TextMultiplePlayerBack", Button("ButtonMultiplePlayerBack", panel, set.ButtonMultiplePlayerBack));
            // The online tab is built active and the LAN tab inactive, so the online tab is the
            // one shown first.
            var online = Part("PanelMultiplePlayerServer", panel);
            OnlineTab(online, set);
            var lan = Part("PanelMultiplePlayerLocal", panel, active: false);

            // The tabs: the online tab (1) and the LAN tab (2), whose button runs the lobby (UDPServer).
            panel.AddComponent<PanelMultiplePlayerLanguage>();
            // MulitPlayerStateButton holds the panel, both tab panels and both tab buttons, all
            // set here before any click can reach it.
            var tabs = panel.AddComponent<MulitPlayerStateButton>();
            tabs.Main = panel;
            tabs.Panel1 = online;
            tabs.Panel2 = lan;
            tabs.Button1 = Button("ButtonMultiplePlayer1", panel, tabs.Button1Up);
            // A Pic with a hand-added Button rather than the Button helper, because the first
            // click handler belongs to the UDPServer on this same object, which can only be added
            // once the object exists.
            tabs.Button2 = Pic("ButtonMultiplePlayer2", panel);
            var udp = tabs.Button2.AddComponent<UDPServer>();
            var lanClick = tabs.Button2.AddComponent<UnityEngine.UI.Button>().onClick;
            lanClick.AddListener(udp.ButtonLocalStart);   // before Button2Up turns the tab white
            lanClick.AddListener(tabs.Button2Up);

            // Lobby shown, room hidden; JoinServer gets both, as do StartServer below and
            // LocalRoomExit further down.
            var lobby = Part("PanelLocal", lan);
            var room = Part("PanelLocalRoom", lan, active: false);
            var join = lan.AddComponent<JoinServer>();
            join.Lobby = lobby;
            join.Room = room;

            // Lobby: host a room (IP filled by CurrentIP, name, numeric password), or join one.
            var start = Pic("ButtonStartServer", lobby);
            // Same pattern as the LAN tab: the click handler lives on the button object itself.
            var server = start.AddComponent<StartServer>();
            start.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(server.ButtonStartServer);
            server.IPText = Field("InputFieldLocalServerIP", lobby);
            server.NameText = Field("InputFieldLocalServerName", lobby);
            server.PasswordText = Field("InputFieldLocalServerPassword", lobby);
            server.PanelLocal = lobby;
            server.PanelServer = room;
            // The host's IP field also goes to CurrentIP, so both components hold the same
            // InputField.
            lan.AddComponent<CurrentIP>().InputIP = server.IPText;
            Field("InputFieldLocalIP", lobby);
            Field("InputFieldLocalPassword", lobby);
            Button("ButtonLocalJoinServer", lobby, join.ButtonLocalJoinServer);

            // The rooms found: ten rows, siblings under LocalRoomsList, shown as answers come.
            var list = Part("LocalRoomsList", lobby);
            var rooms = list.AddComponent<LocalRoomsList>();
            var rows = new GameObject[10];
            for (int i = 1; i <= 10; i++)
            {
                // Rows step 60 pixels down from y 840 (i = 1) to y 300 (i = 10), all at x 960.
                var row = Pic("ImageLocalHouse" + i, list, 960, 900 - 60 * i);
                var house = row.AddComponent<ImageLocalHouse>();
                house.TName = Label("TextLocalHouseName" + i, row);
                house.TIP = Label("TextLocalHouseIP" + i, row);
                house.TCount = Label("TextLocalHouseCount" + i, row);
                // Only a pointer-up handler is wired, so a row reacts when the pointer is let go
                // over it.
                Pointer(row, null, row.AddComponent<LocolHouseUp>().ImageLocolHouseUp);
                // Hidden after wiring, so its handlers are already in place when the row is shown.
                row.SetActive(false);
                rows[i - 1] = row;
            }
            rooms.LocalHouse1 = rows[0]; rooms.LocalHouse2 = rows[1]; rooms.LocalHouse3 = rows[2];
            rooms.LocalHouse4 = rows[3]; rooms.LocalHouse5 = rows[4]; rooms.LocalHouse6 = rows[5];
            rooms.LocalHouse7 = rows[6]; rooms.LocalHouse8 = rows[7]; rooms.LocalHouse9 = rows[8];
            rooms.LocalHouse10 = rows[9];

            // Room: four slots (the kick button shows on the host), leave, and start for the host.
            for (int i = 1; i <= 4; i++)
            {
                var slot = Pic("LocalPlayer" + i, room);
                var player = slot.AddComponent<LocalPlayer>();
                player.PIP = Label("TextLocalPlayerIP" + i, slot);
                // Each slot's kick button calls that slot's own LocalPlayer.ButtonX and starts
                // hidden.
                player.X = Button("ButtonLocalPlayerX" + i, slot, player.ButtonX);
                player.X.SetActive(false);
            }
            // A Pic with a hand-added Button for the same reason as the LAN tab: LocalRoomExit
            // sits on the button it is clicked through.
            var exitButton = Pic("ButtonLocalRoomExit", room);
            var exit = exitButton.AddComponent<LocalRoomExit>();
            exitButton.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(exit.ButtonRoomExit);
            exit.PanelLocal1 = lobby;
            exit.PanelServer1 = room;
            var startRoom = room.AddComponent<StartLocalRoom>();
            startRoom.PanelMP = panel;
            startRoom.Zid = zid;
            // The start button is made with StartLocalRoom's handler and then handed to lLocalRoom
            // too, so both hold the same object.
            startRoom.ButtonStart = Button("ButtonStartLocalNetServer", room, startRoom.ButtonStartLocalNetServer);
            room.AddComponent<lLocalRoom>().ButtonStartLocal = startRoom.ButtonStart;
        }

        /// <summary>The online tab's fields and start button (StartScene.Online.cs).</summary>
        static partial void OnlineTab(GameObject tab, MultiplePlayerSet set);
    }
}
