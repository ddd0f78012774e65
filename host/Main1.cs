// Main1, the game: its shared objects, the camera, the hero, the ground and the HUD. The other
// areas of the scene are built in Main1.*.cs, each from the objects made here.
using UnityEngine;
using UnityEngine.UI;
using static Host.Ui;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>The objects of the Main1 being built that every area hangs its parts on.</summary>
        static GameObject shared, camera, player0, model, canvas, hud;

        static void BuildMain1()
        {
            shared = Shared(typeof(AttributeReductionOrAdd), typeof(GameNetWork), typeof(LocalData));
            camera = Obj("Main Camera", null, 0, 2, -10);
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();
            camera.AddComponent<AudioSource>();
            camera.AddComponent<MainCameraAudio>();
            camera.AddComponent<PlayerCamera>();

            // The ground the hero walks on, solid, under the spawn point.
            var ground = Obj("Ground", null, 0, -0.5f, 0);
            Box(ground, 400, 1, 20);

            player0 = Obj("Player0", null, 0, 0.5f, 0);
            player0.tag = "Player";
            var body = player0.AddComponent<Rigidbody>();
            body.mass = 10;
            var collider = Box(player0, 0.5f, 1, 0.5f);
            collider.center = new Vector3(0, 0.5f, 0);
            var player = player0.AddComponent<Player>();
            player0.AddComponent<PlayerAudio>();
            model = Obj("人物动作一套", player0);
            model.AddComponent<Animator>();
            var playerA = model.AddComponent<PlayerA>();
            playerA.player0 = player0;
            playerA.playerSkin = Obj("PlayerSkin", model);
            playerA.playerSkin.AddComponent<MeshRenderer>();

            canvas = MessageCanvas("CanvasGameObject");
            hud = Part("MainPanel", canvas);
            var stats = Label("TextPlayer", hud);
            stats.AddComponent<TextPlayer>().TextPlayer1 = Label("TextPlayer1", hud);
            Scrollbar("ScrollbarLife", hud).AddComponent<LifeCount>();
            Label("TextMessage1", hud).AddComponent<TextMessage>();

            // Each area in its own file; an area not written yet is left out.
            Hero(player);          // Main1.Hero.cs: controls and their HUD parts, monsters, combat
            HeroData();            // Main1.Data.cs: HUD, save, exit, death, command window, clock
            Bag();                 // Main1.Bag.cs: bag, items, armour, swords, forge
            Gathering(player);     // Main1.Gathering.cs: gatherable objects, buildings, chest, final goal
            Map();                 // Main1.Map.cs: world map and travel
            Settings();            // Main1.Settings.cs: in-game settings, panels, pause panel
            LanGame();             // Main1.Lan.cs: LAN game parts
            OnlineGame();          // Main1.Online.cs: online game parts
        }

        static partial void Hero(Player player);
        static partial void HeroData();
        static partial void Bag();
        static partial void Gathering(Player player);
        static partial void Map();
        static partial void Settings();
        static partial void LanGame();
        static partial void OnlineGame();
    }
}
