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

            Hero(player);
            Areas();
        }

        /// <summary>The hero's controls and their HUD parts (Main1.Hero.cs).</summary>
        static partial void Hero(Player player);
        /// <summary>Every other area of Main1, each in its own file.</summary>
        static partial void Areas();
    }
}
