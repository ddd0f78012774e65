// The scenes, built in code in their plainest working layout (the scene files are not part of the
// project). Each builder makes the objects the scripts find by name, sets the inspector fields
// they read and wires each UI part to the handler meant for it. Each area of a scene has its own
// file: StartScene.*.cs and Main1.*.cs.
using UnityEngine;
using UnityEngine.UI;
using static Host.Ui;

namespace Host
{
    public static partial class Scenes
    {
        public const string Splash = "Splash";

        public static void Register()
        {
            Engine.RegisterScene(Splash, BuildSplash);
            Engine.RegisterScene("StartScene", BuildStartScene);
            Engine.RegisterScene("Main1", BuildMain1);
        }

        static void BuildSplash()
        {
            var cam = Obj("Main Camera", null, 0, 1, -10);
            cam.tag = "MainCamera";
            cam.AddComponent<Camera>();
            cam.AddComponent<SStartScene>();
        }

        /// <summary>"GameObject": the shared components, Data first so the save loads before the rest reads it.</summary>
        static GameObject Shared(params System.Type[] more)
        {
            var g = Obj("GameObject");
            g.AddComponent<Data>();
            g.AddComponent<DataSet>();
            g.AddComponent<Languages>();
            foreach (var t in more) g.AddComponent(t);
            return g;
        }

        /// <summary>A canvas with MessageBoxCopy and its inactive MessageBoxPlane template.</summary>
        static GameObject MessageCanvas(string name)
        {
            var canvas = Part(name);
            var copy = canvas.AddComponent<MessageBoxCopy>();
            var plane = Part("MessageBoxPlane", canvas, 960, 540, active: false);
            var confirm = plane.AddComponent<MessageBoxConfirm>();
            confirm.MessageBoxText = Label("MessageBoxText", plane);
            var button = Button("ButtonMessageBoxConfirm", plane, confirm.ButtonConfirm, 960, 400);
            confirm.ConfirmText = Label("ConfirmText", button);
            copy.MessageBoxPlane = plane;
            return canvas;
        }

        // ---- StartScene: the menu ----

        static void BuildStartScene()
        {
            Shared();
            var cam = Obj("Main Camera", null, 0, 1, -10);
            cam.tag = "MainCamera";
            cam.AddComponent<Camera>();
            cam.AddComponent<AudioSource>();
            cam.AddComponent<MainCameraAudio>();
            var zid = Obj("Zid");
            zid.SetActive(false);
            cam.AddComponent<MouseDownStart>().Zid = zid;

            // The 3D menu, in front of the camera.
            Box(Obj("Glassy", null, -3, 3, 0), 1.5f, 1, 0.2f);
            Box(Obj("Single Player G", null, -1, 1, 0), 1.5f, 0.5f, 0.5f);
            var multi = Obj("Multiple Player G", null, 0, 0, 0);
            Box(multi, 1.5f, 0.5f, 0.5f);
            var setG = Obj("Set G", null, 1, -1, 0);
            Box(setG, 1.5f, 0.5f, 0.5f);
            Box(Obj("Exit G", null, 2, -2, 0), 1.5f, 0.5f, 0.5f);

            var canvas = MessageCanvas("CanvasGameObject");
            Notice(canvas);

            // The settings panel.
            var set = setG.AddComponent<Set>();
            var panel = Part("PanelSet", canvas, 0, 0);
            set.PanelSet = panel;
            set.ScrollbarBackgroundMusic = Scrollbar("ScrollbarBackgroundMusic", panel, v => { set.BackgroundMusicSet(); set.ScrollbarBackgroundMusicChange(); });
            set.ScrollbarSoundOfObject = Scrollbar("ScrollbarSoundOfObject", panel, v => set.SoundOfObjectSet());
            set.ScrollbarFPs = Scrollbar("ScrollbarFPs", panel, v => set.ScrollbarFPsChange());
            var languages = GameObject.Find("GameObject").GetComponent<Languages>();
            set.DropdownLanguages = Dropdown("DropdownLanguages", panel, languages.GetLanguagesVlaue);
            Label("TextBackgroundMusicC", panel);
            Label("TextFPsC", panel);
            Label("Text (TMP)Set1", panel, "Background music");
            Label("Text (TMP)Set2", panel, "Frame rate");
            Label("ButtonBackText", Button("ButtonBack", panel, set.ButtonBack), "Back");
            Label("ButtonSet1Text", Button("ButtonSet1", panel, set.ButtonSet), "Settings");
            Label("ButtonConfirmText", Button("ButtonConfirm", panel, set.ButtonConfirm), "Confirm");
            panel.SetActive(false);

            Multiplayer(canvas, multi.AddComponent<MultiplePlayerSet>(), zid);
            Ads(canvas);
        }

        /// <summary>The Notice and its button, which it returns.</summary>
        static GameObject Notice(GameObject canvas, float x = 0, float y = 0)
        {
            var n = Part("Notice", canvas);
            return Button("ButtonNotice", canvas, n.AddComponent<Notice>().ButtonDownNotice, x, y);
        }
    }
}
