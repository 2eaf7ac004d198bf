/*
 * Checks the plugin's start: Awake makes the player, binds settings, registers the hammer, pieces
 * and wisps, and applies patches to exactly six methods. A second test runs the example twice as
 * separate processes in one fresh directory, edits the config file in between, and shows that the
 * second start reads the edited values.
 */
using System.IO;
using System.Linq;
using HarmonyLib;
using Xunit;

namespace ElementalOrbs.Tests
{
    public class StartTests
    {
        [Fact]
        public void AwakeRegistersTheBundleAndAppliesThePatches()
        {
            Player player = Game.Player;

            // The lazy start returns the same player on every read, so the game starts once per
            // run.
            Assert.Same(player, Game.Player);
            Assert.NotNull(ElementalOrbsPlugin.context);
            Assert.Equal(1, Registration.Config.DemonMin.Value);
            Assert.NotNull(ObjectDB.instance.GetItemPrefab("eo_hammer"));
            Assert.NotNull(Game.Prefab("eo_fire_low"));
            Assert.NotNull(Game.Prefab("eo_fire_wisp"));
            // Keeps methods patched under the ElementalOrbs Harmony id, named Type.Method and
            // sorted so the comparison does not depend on patch order.
            string[] patched = Harmony.GetAllPatchedMethods()
                .Where(method => Harmony.GetPatchInfo(method).Owners.Contains("ElementalOrbs"))
                .Select(method => $"{method.DeclaringType.Name}.{method.Name}").OrderBy(name => name).ToArray();
            Assert.Equal(new[] { "AudioMan.Awake", "Debug.Log", "GameObject.SetActive", "Humanoid.Awake", "Player.SetControls", "Player.SetupPlacementGhost" }, patched);
        }

        [Fact]
        public void AValueSavedInTheConfigFileIsReadAtTheNextStart()
        {
            // A directory of its own lets the first run write a config file full of defaults.
            string directory = Directory.CreateTempSubdirectory("eo_example").FullName;
            string first = Game.RunExample(directory, "Demon");
            Assert.Contains("Demon drops eo_fire_wisp 1-1 at chance 0.1", first);
            Assert.Contains("eo_fire_wisp: Fire Wisp, health 10, fly speed 12", first);

            string path = Path.Combine(directory, "BepInEx", "config", "ElementalOrbs.cfg");
            string[] lines = File.ReadAllLines(path);
            int demon = System.Array.IndexOf(lines, "[2- Faction Drops - Demon]");
            // Searching from the Demon header finds the first Min drop line after it, which
            // belongs to that section.
            int minDrop = System.Array.FindIndex(lines, demon, line => line.StartsWith("Min drop"));
            lines[minDrop] = "Min drop = 2";
            int fireWisp = System.Array.IndexOf(lines, "[Fire Wisp]");
            int health = System.Array.FindIndex(lines, fireWisp, line => line.StartsWith("Health"));
            lines[health] = "Health = 50";
            File.WriteAllLines(path, lines);

            string second = Game.RunExample(directory, "Demon");
            // Min 2 with max 1 prints as "2-1": the edited value is read as written.
            Assert.Contains("Demon drops eo_fire_wisp 2-1 at chance 0.1", second);
            Assert.Contains("eo_fire_wisp: Fire Wisp, health 50, fly speed 12", second);
            // Only the Fire Wisp section was edited, so Water Wisp keeps health 10.
            Assert.Contains("eo_water_wisp: Water Wisp, health 10, fly speed 12", second);
        }
    }
}
