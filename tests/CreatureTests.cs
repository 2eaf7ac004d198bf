/*
 * Checks the fifteen wisp creatures found in ZNetScene by their _wisp suffix: their faction,
 * taming, food and honey drop, and that by default none of them is in the natural spawn list. It
 * also checks that the Can spawn and Required altitude settings of eo_mist_wisp add and remove its
 * spawn entry, and that each wisp's Health and Fly speed settings, keyed by its localized name,
 * change only that wisp. Tests that change a setting read the result, then restore the values they
 * found before asserting, so a failing assert leaves no changed settings for other tests.
 */
using System.Linq;
using BepInEx.Configuration;
using UnityEngine;
using Xunit;

namespace ElementalOrbs.Tests
{
    public class CreatureTests
    {
        /// <summary>
        /// Reads ZNetScene.instance at call time, so it sees only the prefabs registered before the
        /// call.
        /// </summary>
        private static Humanoid[] Wisps() =>
            ZNetScene.instance.m_prefabs.Where(prefab => prefab.name.EndsWith("_wisp")).Select(prefab => prefab.GetComponent<Humanoid>()).ToArray();

        [Fact]
        public void WispsAreTameablePlayersThatDoNotSpawn()
        {
            _ = Game.Player;
            Humanoid[] wisps = Wisps();

            Assert.Equal(15, wisps.Length);
            foreach (Humanoid wisp in wisps)
            {
                Assert.Equal(Character.Faction.Players, wisp.m_faction);
                Tameable tameable = wisp.GetComponent<Tameable>();
                // The tuple compare checks all three taming values in one assert.
                Assert.Equal((600f, 1800f, false), (tameable.m_fedDuration, tameable.m_tamingTime, tameable.m_startsTamed));
                Assert.Equal("eo_wisp_treat", Assert.Single(wisp.GetComponent<MonsterAI>().m_consumeItems).gameObject.name);
                CharacterDrop.Drop honey = Assert.Single(wisp.GetComponent<CharacterDrop>().m_drops);
                Assert.Equal(("Honey", 1, 2, 0f), (honey.m_prefab.name, honey.m_amountMin, honey.m_amountMax, honey.m_chance));
                // Bind on a key that is already bound returns the existing entry, so the default
                // true passed here is ignored and the mod's current value is read.
                Assert.False(Game.Config.Bind(wisp.gameObject.name, "Can spawn", true).Value);
            }
            Assert.DoesNotContain(SpawnSystem.m_spawners, spawn => spawn.m_prefab.name.EndsWith("_wisp"));
        }

        [Fact]
        public void AWispSpawnsOnlyWhileItsSettingSaysSo()
        {
            ConfigEntry<bool> canSpawn = Game.Config.Bind("eo_mist_wisp", "Can spawn", false);
            ConfigEntry<string> altitude = Game.Config.Bind("eo_mist_wisp", "Required altitude", "");
            Assert.Equal("5 - 1000", altitude.Value);

            canSpawn.Value = true;
            altitude.Value = "-10 - 20";
            // Assert.Single needs exactly one spawner after both changes: enabling eo_mist_wisp
            // adds one entry, and no other wisp has an entry.
            SpawnSystem.SpawnData spawn = Assert.Single(SpawnSystem.m_spawners);
            // Restored before the asserts below, so a failure cannot leave the spawner enabled.
            canSpawn.Value = false;
            altitude.Value = "5 - 1000";

            Assert.Equal("eo_mist_wisp", spawn.m_prefab.name);
            // The altitude text "-10 - 20" yields min -10 and max 20; the other values are the
            // fixed spawn settings expected for this wisp.
            Assert.Equal((Heightmap.Biome.Meadows, -10f, 20f, 1, 2, 2, 1), (spawn.m_biome, spawn.m_minAltitude, spawn.m_maxAltitude, spawn.m_groupSizeMin, spawn.m_groupSizeMax, spawn.m_maxSpawned, spawn.m_maxLevel));
            // Turning Can spawn back off must remove the entry again.
            Assert.Empty(SpawnSystem.m_spawners);
        }

        [Fact]
        public void EachWispHasItsOwnHealthAndFlySpeedSettings()
        {
            _ = Game.Player;
            Humanoid[] wisps = Wisps();
            // The settings sections are the wisps' localized names, such as "Nature Wisp", not
            // their prefab names.
            string[] sections = wisps.Select(wisp => Localization.instance.Localize(wisp.m_name)).ToArray();

            Assert.Equal(15, sections.Distinct().Count());
            Assert.All(sections, section => Assert.Equal(10, Game.Config.Bind(section, "Health", 0).Value));
            Assert.All(sections, section => Assert.Equal(12f, Game.Config.Bind(section, "Fly speed", 0f).Value));
            Assert.All(wisps, wisp => Assert.Equal((10f, 12f), (wisp.m_health, wisp.m_flyFastSpeed)));

            ConfigEntry<int> health = Game.Config.Bind("Nature Wisp", "Health", 0);
            ConfigEntry<float> flySpeed = Game.Config.Bind("Nature Wisp", "Fly speed", 0f);
            health.Value = 50;
            flySpeed.Value = 20f;
            (float, float)[] changed = wisps.Select(wisp => (wisp.m_health, wisp.m_flyFastSpeed)).ToArray();
            health.Value = 10;
            flySpeed.Value = 12f;

            // IndexOf on sections finds the matching wisp, because sections and wisps share the
            // same order.
            Assert.Equal((50f, 20f), changed[System.Array.IndexOf(sections, "Nature Wisp")]);
            // The other 14 wisps keep the defaults 10 and 12, which shows the Nature Wisp settings
            // reach only its own wisp.
            Assert.Equal(14, changed.Count(values => values == (10f, 12f)));
        }
    }
}
