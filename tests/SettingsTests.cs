/*
 * Checks the setting helpers in Registration.Config: faction drop sections are written to the
 * config file with their defaults, synced entries take values received through ServerSync while
 * local entries keep their own, and both helpers return null while no plugin context exists. The
 * file is read by a relative path, which works because Game moved the run into a fresh directory.
 */
using System.IO;
using System.Linq;
using BepInEx.Configuration;
using ServerSync;
using Xunit;
using static ElementalOrbs.Registration.Config;

namespace ElementalOrbs.Tests
{
    public class SettingsTests
    {
        private static readonly string[] factions = { "AnimalsVeg", "ForestMonsters", "Undead", "MountainMonsters", "PlainsMonsters", "MistlandsMonsters", "Demon" };

        [Fact]
        public void FactionDropSettingsAreWrittenWithTheirDefaults()
        {
            _ = Game.Player;
            string file = File.ReadAllText(Path.Combine("BepInEx", "config", "ElementalOrbs.cfg"));

            foreach (string faction in factions)
            {
                // Takes the text after a faction's header and up to the next line that starts with
                // '['.
                string section = file.Split($"[2- Faction Drops - {faction}]")[1].Split("\n[")[0];
                // Keeps only "key = value" lines, dropping comments and blank lines.
                string[] values = section.Split('\n').Where(line => line.Contains(" = ")).Select(line => line.Trim()).ToArray();
                Assert.Equal(new[] { "Min drop = 1", "Max drop = 1", "Drop Chance = 0.1", "Multiplier = False", "One Per Player = False" }, values);
            }

            ConfigEntry<int> local = LocalConfig("Local", "Count", 3, "A local count");
            Assert.Equal(3, local.Value);
            // The new local entry is in the file right after binding, without an explicit save.
            Assert.Contains("Count = 3", File.ReadAllText(Path.Combine("BepInEx", "config", "ElementalOrbs.cfg")));
        }

        [Fact]
        public void SyncedSettingsTakeTheServersValueAndLocalOnesKeepTheirOwn()
        {
            _ = Game.Player;
            ConfigEntry<string> local = LocalConfig("Local", "Name", "mine", new ConfigDescription("A local name"));
            ConfigEntry<float> synced = SyncConfig("Synced", "Speed", 1f, new ConfigDescription("A synced speed"));

            // A server value in the Undead faction section reaches the UndeadChance entry.
            ConfigSync.ReceiveFromServer("ElementalOrbs", "2- Faction Drops - Undead", "Drop Chance", "0.5");
            ConfigSync.ReceiveFromServer("ElementalOrbs", "Synced", "Speed", "2.5");
            ConfigSync.ReceiveFromServer("ElementalOrbs", "Local", "Name", "theirs");

            Assert.Equal(0.5f, UndeadChance.Value);
            Assert.Equal(2.5f, synced.Value);
            // The server's "theirs" is ignored for a local entry.
            Assert.Equal("mine", local.Value);
            // Restored to the 0.1 default the faction drop test expects.
            UndeadChance.Value = 0.1f;
        }

        [Fact]
        public void BeforeThePluginExistsNothingIsBound()
        {
            ElementalOrbsPlugin plugin = ElementalOrbsPlugin.context;
            // The context is cleared to act as if the plugin had not started, and restored in
            // finally because every other test needs it.
            ElementalOrbsPlugin.context = null;
            try
            {
                Assert.Null(LocalConfig("Early", "Key", 1, "description"));
                Assert.Null(LocalConfig("Early", "Key", 1, new ConfigDescription("description")));
                Assert.Null(SyncConfig("Early", "Key", 1, "description"));
                Assert.Null(SyncConfig("Early", "Key", 1, new ConfigDescription("description")));
            }
            finally
            {
                ElementalOrbsPlugin.context = plugin;
            }
        }
    }
}
