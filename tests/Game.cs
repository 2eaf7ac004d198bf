using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using BepInEx.Configuration;
using ElementalOrbs;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElementalOrbs.Tests
{
    /// <summary>
    /// Plays BepInEx and the game as the example does: one start for the whole run, in a directory
    /// of its own so the config file begins empty.
    /// </summary>
    internal static class Game
    {
        private static readonly Lazy<Player> player = new(() =>
        {
            Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory("eo_tests").FullName);
            return Example.Program.Start();
        });

        public static Player Player => player.Value;

        public static ConfigFile Config
        {
            get
            {
                _ = Player;
                return ElementalOrbsPlugin.context.Config;
            }
        }

        // The game starting again, as after a logout: a new ZNetScene and ObjectDB.
        public static void Restart()
        {
            new GameObject("_ZNetScene").AddComponent<ZNetScene>();
            new GameObject("_ObjectDB").AddComponent<ObjectDB>();
        }

        public static GameObject Prefab(string name) => ZNetScene.instance.GetPrefab(name);

        // Runs the example as its own process in the directory; returns what it printed.
        public static string RunExample(string directory, params string[] args)
        {
            ProcessStartInfo start = new("dotnet") { WorkingDirectory = directory, RedirectStandardOutput = true };
            start.ArgumentList.Add(typeof(Example.Program).Assembly.Location);
            args.ToList().ForEach(start.ArgumentList.Add);
            using Process process = Process.Start(start);
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
            return output;
        }
    }
}
