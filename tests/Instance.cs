// A program of the solution in its own process under Mono (the start program, paced as a person
// plays it, or the stand-in game server), fed commands on standard input and read back; its own
// save folder is removed when it ends.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;

namespace Tests
{
    /// <summary>One game instance: the start program in its own process, at a loopback address.</summary>
    sealed class Instance : IDisposable
    {
        readonly Process process;
        readonly List<string> lines = new List<string>();
        readonly string folder = Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid().ToString("N"));
        int shows;

        /// <param name="ip">This instance's LAN address (GAME_LAN_IP).</param>
        /// <param name="discovery">Where its lobby looks for rooms (GAME_LAN_DISCOVERY).</param>
        public Instance(string ip, string discovery) : this("Host.exe", "", ("GAME_LAN_IP", ip), ("GAME_LAN_DISCOVERY", discovery)) { }

        /// <summary>Another program of the solution (e.g. GameServer.exe), with its arguments.</summary>
        public static Instance Of(string exe, string args = "") => new Instance(exe, args, new (string, string)[0]);

        Instance(string exe, string args, params (string name, string value)[] environment)
        {
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe) + "\" " + args)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8,
            };
            foreach (var (name, value) in environment) start.EnvironmentVariables[name] = value;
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

        /// <summary>All it printed so far, a line each.</summary>
        public string Output { get { lock (lines) return string.Concat(lines.Select(l => l + "\n")); } }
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
                Run("show");
                while (DateTime.UtcNow < end && Output.IndexOf("scene: ", from) < 0) Thread.Sleep(50);
                Thread.Sleep(200);
                var shown = Output;
                int at = shown.IndexOf("scene: ", from);
                if (at >= 0 && shown.Substring(at).Split('\n').Any(l => match(l.TrimEnd('\r')))) return shown.Substring(at);
                Run("wait 10");
            }
            return null;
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
