// The start: does the Unity player's part. It registers the scenes' builders, loads the splash,
// runs the frames at the game's rate and plays the commands read from standard input.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Console.OutputEncoding = new System.Text.UTF8Encoding(false);
            var lines = new BlockingCollection<string>();
            new Thread(() =>
            {
                string l;
                while ((l = Console.ReadLine()) != null) lines.Add(l);
                lines.CompleteAdding();
            }) { IsBackground = true }.Start();
            var game = new Game(paced: true);
            game.Start();
            while (!Engine.QuitRequested)
            {
                if (lines.TryTake(out var line)) { if (!game.Run(line)) break; }
                else if (lines.IsCompleted) break;
                else game.Frames(1);
            }
            Console.Out.Flush();
            Environment.Exit(0);
            return 0;
        }
    }

    /// <summary>One run of the game: the scenes, the frame loop and the player's commands.</summary>
    public sealed class Game
    {
        readonly bool paced;
        readonly Stopwatch clock = Stopwatch.StartNew();
        double nextFrame;

        public Game(bool paced) { this.paced = paced; }

        /// <summary>Registers the scenes and loads the splash, the first scene.</summary>
        public void Start()
        {
            Engine.Reset();
            Scenes.Register();
            Engine.LoadNow(Scenes.Splash);
        }

        /// <summary>Runs frames, paced in real time when a person plays; stops early when the game quits.</summary>
        public void Frames(int n)
        {
            for (int i = 0; i < n && !Engine.QuitRequested; i++)
            {
                if (paced)
                {
                    double now = clock.Elapsed.TotalSeconds;
                    if (nextFrame > now) Thread.Sleep(TimeSpan.FromSeconds(nextFrame - now));
                    nextFrame = Math.Max(nextFrame, now) + Engine.FrameTime;
                }
                Engine.Frame();
            }
        }

        /// <summary>Plays one command line; false after `quit`.</summary>
        public bool Run(string line)
        {
            var parts = line.Trim().Split(new[] { ' ' }, 2);
            string cmd = parts[0], rest = parts.Length > 1 ? parts[1].Trim() : "";
            switch (cmd)
            {
                case "": return true;
                case "quit": return false;
                case "show": Show(); return true;
                case "wait": Frames(Number(rest, 1)); return true;
                case "click": Input(rest, Pointer.Click); return true;
                case "press": Input(rest, Pointer.Press); return true;
                case "release": Input(rest, Pointer.Release); return true;
                case "move":
                    {
                        var xy = rest.Split(' ');
                        UnityEngine.Input.mousePosition = new Vector3(Number(xy[0], 0), Number(xy.Length > 1 ? xy[1] : "0", 0), 0);
                        Finger(UnityEngine.Input.GetMouseButton(0));
                        Frames(1);
                        return true;
                    }
                case "key":
                    {
                        var kf = rest.Split(' ');
                        if (!Enum.TryParse(kf[0], out KeyCode k)) { Console.WriteLine("unknown key: " + kf[0]); return true; }
                        UnityEngine.Input.SetKey(k, true);
                        Frames(kf.Length > 1 ? Number(kf[1], 1) : 1);
                        UnityEngine.Input.SetKey(k, false);
                        Frames(1);
                        return true;
                    }
                case "type":
                case "set":
                    {
                        var g = Named(rest, out string value);
                        if (g == null) { Console.WriteLine("unknown object: " + rest); return true; }
                        if (cmd == "type") Ui.Type(g, value); else Ui.Set(g, value);
                        Frames(1);
                        return true;
                    }
                default:
                    Console.WriteLine("unknown command: " + cmd);
                    return true;
            }
        }

        enum Pointer { Click, Press, Release }

        /// <summary>The object named by the longest leading run of words (a name may hold spaces), and the words after it.</summary>
        static GameObject Named(string rest, out string after)
        {
            var words = rest.Split(' ');
            for (int n = words.Length; n >= 1; n--)
            {
                var g = GameObject.Find(string.Join(" ", words, 0, n));
                if (g == null) continue;
                after = string.Join(" ", words, n, words.Length - n);
                return g;
            }
            after = "";
            return null;
        }

        /// <summary>The pointer on a part, at its centre or an offset in screen pixels (NAME DX DY); a release lets go even of a part gone meanwhile.</summary>
        void Input(string rest, Pointer how)
        {
            var g = Named(rest, out string offset);
            if (g == null) { Console.WriteLine("unknown object: " + rest); if (how != Pointer.Release) return; }
            else
            {
                bool ui = g.transform is RectTransform;
                Vector3 at = ui ? g.transform.position : (Camera.main != null ? Camera.main.WorldToScreenPoint(Ui.Center(g)) : Vector3.zero);
                var dxy = offset.Split(' ');
                UnityEngine.Input.mousePosition = new Vector3(at.x + Number(dxy[0], 0), at.y + Number(dxy.Length > 1 ? dxy[1] : "0", 0), 0);
                // As Unity's UI raycaster, the part's image (its hit shape) is asked before it takes the pointer.
                var image = g.GetComponent<UnityEngine.UI.Image>();
                if (how != Pointer.Release && image != null && !image.IsRaycastLocationValid(UnityEngine.Input.mousePosition, GameObject.Find("UI Camera")?.GetComponent<Camera>()))
                { Console.WriteLine("missed: " + g.name); return; }
            }
            if (how != Pointer.Release)
            {
                UnityEngine.Input.SetKey(KeyCode.Mouse0, true);
                Finger(true);
                Ui.Fire(g, UnityEngine.EventSystems.EventTriggerType.PointerDown);
                Frames(1);
            }
            if (how != Pointer.Press)
            {
                UnityEngine.Input.SetKey(KeyCode.Mouse0, false);
                Finger(false);
                if (g != null) Ui.Fire(g, UnityEngine.EventSystems.EventTriggerType.PointerUp);
                if (how == Pointer.Click) Ui.Click(g);
                Frames(1);
            }
        }

        /// <summary>A held pointer is also a finger on the screen (what the lever reads in the touch key model).</summary>
        static void Finger(bool down) => UnityEngine.Input.SetTouches(down ? new[] { new Touch { position = UnityEngine.Input.mousePosition } } : new Touch[0]);

        static int Number(string s, int fallback) => int.TryParse(s, out var n) ? n : fallback;

        /// <summary>The renderer's stand-in: the scene's name and what its active parts show.</summary>
        public static void Show()
        {
            Console.WriteLine("scene: " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            foreach (var line in Ui.Describe()) Console.WriteLine(line);
        }
    }
}
