// Plays the game as its start program does, unpaced, on a fresh save folder.
using System;
using System.IO;
using System.Linq;
using Host;
using UnityEngine;

namespace Tests
{
    public sealed class Play
    {
        public readonly Game Game = new Game(paced: false);
        public readonly string Folder;
        public readonly System.Collections.Generic.List<string> Log = new System.Collections.Generic.List<string>();

        /// <summary>A new run on an empty persistentDataPath, at the splash.</summary>
        public Play()
        {
            Folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Folder);
            Game.Start();
            Engine.Logged += Log.Add;
        }

        /// <summary>A new run that has reached the menu (StartScene).</summary>
        public static Play Menu()
        {
            var p = new Play();
            p.Run("wait 130");
            return p;
        }

        /// <summary>A new single player run in Main1.</summary>
        public static Play Main1()
        {
            var p = Menu();
            p.Run("click Single Player G", "wait 5");
            return p;
        }

        public Play Run(params string[] lines)
        {
            foreach (var l in lines) Game.Run(l);
            return this;
        }

        public string Scene => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
        public GameObject Find(string name) => GameObject.Find(name);
        public string Text(string name) => Find(name).GetComponent<UnityEngine.UI.Text>().text;
        public string Save(string file) => File.ReadAllText(Path.Combine(Folder, "Data", file));
        public bool Logged(string part) => Log.Any(l => l.Contains(part));
    }
}
