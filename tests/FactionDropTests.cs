/*
 * Checks that a creature of each hostile faction gets one drop of its faction's wisp, using that
 * faction's Min, Max, Chance, level multiplier and one-per-player settings, and that the drop is
 * added to clones but not to the prefab they were made from. It also covers the cases with no
 * drop: the Players faction, a creature without CharacterDrop, and a wisp prefab missing from
 * ZNetScene. Creatures come from Example.Program.Spawn or from Object.Instantiate on a prefab
 * built in the test.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static ElementalOrbs.Registration.Config;

namespace ElementalOrbs.Tests
{
    public class FactionDropTests
    {
        /// <summary>
        /// Copies the drop list to an array, so later changes to the creature do not alter what was
        /// read.
        /// </summary>
        private static CharacterDrop.Drop[] DropsOf(GameObject creature) => creature.GetComponent<CharacterDrop>().m_drops.ToArray();

        [Fact]
        public void EachFactionDropsItsWisp()
        {
            _ = Game.Player;
            (Character.Faction faction, string wisp)[] factions =
            {
                (Character.Faction.AnimalsVeg, "eo_water_wisp"), (Character.Faction.ForestMonsters, "eo_shock_wisp"),
                (Character.Faction.Undead, "eo_mist_wisp"), (Character.Faction.MountainMonsters, "eo_frost_wisp"),
                (Character.Faction.PlainsMonsters, "eo_wind_wisp"), (Character.Faction.MistlandsMonsters, "eo_nature_wisp"),
                (Character.Faction.Demon, "eo_fire_wisp")
            };

            foreach ((Character.Faction faction, string wisp) in factions)
            {
                CharacterDrop.Drop drop = Assert.Single(DropsOf(Example.Program.Spawn(faction)));
                Assert.Same(Game.Prefab(wisp), drop.m_prefab);
                // The defaults expected for every faction: one wisp, a 10% chance, no level
                // multiplier, not one per player.
                Assert.Equal((1, 1, 0.1f, false, false), (drop.m_amountMin, drop.m_amountMax, drop.m_chance, drop.m_levelMultiplier, drop.m_onePerPlayer));
            }

            GameObject prefab = new("Boar");
            prefab.AddComponent<CharacterDrop>();
            prefab.AddComponent<Humanoid>().m_faction = Character.Faction.AnimalsVeg;
            int before = DropsOf(prefab).Length;
            // A clone of a Boar prefab in AnimalsVeg gets exactly one eo_water_wisp drop.
            Assert.Single(DropsOf(UnityEngine.Object.Instantiate(prefab)), drop => drop.m_prefab.name == "eo_water_wisp");
            // A second clone also has exactly one drop more than the prefab, so drops do not pile
            // up from clone to clone.
            Assert.Equal(before + 1, DropsOf(UnityEngine.Object.Instantiate(prefab)).Length);
            // The prefab's own list is unchanged, because the stub's CloneFor gives each clone its
            // own list.
            Assert.Equal(before, DropsOf(prefab).Length);
        }

        [Fact]
        public void TheFactionsSettingsReachTheDrop()
        {
            _ = Game.Player;
            // Sets the PlainsMonsters settings and spawns, then restores the defaults 1, 1, 0.1,
            // false and false before asserting.
            PlainsMonstersMin.Value = 2;
            PlainsMonstersMax.Value = 3;
            PlainsMonstersChance.Value = 0.5f;
            PlainsMonstersMultiplier.Value = true;
            PlainsMonstersOnePerPlayer.Value = true;
            CharacterDrop.Drop drop = Assert.Single(DropsOf(Example.Program.Spawn(Character.Faction.PlainsMonsters)));
            PlainsMonstersMin.Value = 1;
            PlainsMonstersMax.Value = 1;
            PlainsMonstersChance.Value = 0.1f;
            PlainsMonstersMultiplier.Value = false;
            PlainsMonstersOnePerPlayer.Value = false;

            // The drop carries the values set above: min 2, max 3, chance 0.5, with level
            // multiplier and one per player on.
            Assert.Equal((2, 3, 0.5f, true, true), (drop.m_amountMin, drop.m_amountMax, drop.m_chance, drop.m_levelMultiplier, drop.m_onePerPlayer));
        }

        [Fact]
        public void NoDropForPlayersNoCharacterDropOrAnUnregisteredWisp()
        {
            _ = Game.Player;
            // A creature of the Players faction gets no wisp drop.
            Assert.Empty(DropsOf(Example.Program.Spawn(Character.Faction.Players)));

            GameObject bare = new("Bat");
            bare.AddComponent<Humanoid>().m_faction = Character.Faction.Undead;
            // No CharacterDrop component is added to a creature that lacks one.
            Assert.Null(UnityEngine.Object.Instantiate(bare).GetComponent<CharacterDrop>());

            GameObject fireWisp = Game.Prefab("eo_fire_wisp");
            // With eo_fire_wisp taken out of ZNetScene, a Demon spawn must get no drop; the prefab
            // is put back before asserting.
            ZNetScene.instance.m_prefabs.Remove(fireWisp);
            CharacterDrop.Drop[] drops = DropsOf(Example.Program.Spawn(Character.Faction.Demon));
            ZNetScene.instance.m_prefabs.Add(fireWisp);
            Assert.Empty(drops);
        }
    }
}
