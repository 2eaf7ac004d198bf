/*
 * Attaches a configurable elemental wisp drop to creatures as each Humanoid wakes. The Awake
 * postfix reads m_faction, enters the faction branch that matches, and passes that faction's
 * prefab name and its five config values to AddNewCreatureDrop. The helper looks the prefab up in
 * ZNetScene by name and appends a CharacterDrop.Drop entry to the creature's own drop list. The
 * helper reads ZNetScene.instance directly, so it relies on the scene registry being up when
 * creatures wake.
 */
using HarmonyLib;
using UnityEngine;

namespace ElementalOrbs.Patches
{
    /// <summary>
    /// Container only; the patch is the nested AddDropsPatch class, which Harmony finds through its
    /// attribute.
    /// </summary>
    public static class FactionDrop
    {
        // Patch that adds drops on Humanoid.Awake (after faction is set)
        [HarmonyPatch(typeof(Humanoid), "Awake")]
        public static class AddDropsPatch
        {
            /// <summary>
            /// Harmony calls this after the original Awake returns, binding the awakened object to
            /// the parameter by its conventional name __instance.
            /// </summary>
            private static void Postfix(Humanoid __instance)
            {
                // Guard before any field access; a null instance gets no added drops.
                if (__instance == null) return;

                // ------------------------------------------
                // ANIMALS faction (Faction.AnimalsVeg)
                // ------------------------------------------
                if (__instance.m_faction == Character.Faction.AnimalsVeg)
                {
                    // The branches are separate ifs, but m_faction holds one value, so at most one
                    // fires. Config values are read on every Awake, so a changed setting applies
                    // to creatures that wake afterwards.
                    AddNewCreatureDrop(
                        __instance,
                        newDropPrefab: "eo_water_wisp",
                        amountMin: Registration.Config.AnimalsVegMin.Value,
                        amountMax: Registration.Config.AnimalsVegMax.Value,
                        dropChance: Registration.Config.AnimalsVegChance.Value,
                        levelMultiplier: Registration.Config.AnimalsVegMultiplier.Value,
                        onePerPlayer: Registration.Config.AnimalsVegOnePerPlayer.Value
                    );
                }

                // ------------------------------------------
                // FOREST MONSTERS faction (Faction.ForestMonsters)
                // ------------------------------------------
                if (__instance.m_faction == Character.Faction.ForestMonsters)
                {
                    // Same pattern as above: only the prefab name and the config group change per
                    // faction. Here ForestMonsters maps to eo_shock_wisp.
                    AddNewCreatureDrop(
                        __instance,
                        newDropPrefab: "eo_shock_wisp",
                        amountMin: Registration.Config.ForestMonstersMin.Value,
                        amountMax: Registration.Config.ForestMonstersMax.Value,
                        dropChance: Registration.Config.ForestMonstersChance.Value,
                        levelMultiplier: Registration.Config.ForestMonstersMultiplier.Value,
                        onePerPlayer: Registration.Config.ForestMonstersOnePerPlayer.Value
                    );
                }

                // ------------------------------------------
                // UNDEAD faction (Faction.Undead)
                // ------------------------------------------
                if (__instance.m_faction == Character.Faction.Undead)
                {
                    AddNewCreatureDrop(
                        __instance,
                        newDropPrefab: "eo_mist_wisp",
                        amountMin: Registration.Config.UndeadMin.Value,
                        amountMax: Registration.Config.UndeadMax.Value,
                        dropChance: Registration.Config.UndeadChance.Value,
                        levelMultiplier: Registration.Config.UndeadMultiplier.Value,
                        onePerPlayer: Registration.Config.UndeadOnePerPlayer.Value
                    );
                }

                // ------------------------------------------
                // MOUNTAIN MONSTERS faction (Faction.MountainMonsters)
                // ------------------------------------------
                if (__instance.m_faction == Character.Faction.MountainMonsters)
                {
                    AddNewCreatureDrop(
                        __instance,
                        newDropPrefab: "eo_frost_wisp",
                        amountMin: Registration.Config.MountainMonstersMin.Value,
                        amountMax: Registration.Config.MountainMonstersMax.Value,
                        dropChance: Registration.Config.MountainMonstersChance.Value,
                        levelMultiplier: Registration.Config.MountainMonstersMultiplier.Value,
                        onePerPlayer: Registration.Config.MountainMonstersOnePerPlayer.Value
                    );
                }

                // ------------------------------------------
                // PLAINS MONSTERS faction (Faction.PlainsMonsters)
                // ------------------------------------------
                if (__instance.m_faction == Character.Faction.PlainsMonsters)
                {
                    AddNewCreatureDrop(
                        __instance,
                        newDropPrefab: "eo_wind_wisp",
                        amountMin: Registration.Config.PlainsMonstersMin.Value,
                        amountMax: Registration.Config.PlainsMonstersMax.Value,
                        dropChance: Registration.Config.PlainsMonstersChance.Value,
                        levelMultiplier: Registration.Config.PlainsMonstersMultiplier.Value,
                        onePerPlayer: Registration.Config.PlainsMonstersOnePerPlayer.Value
                    );
                }

                // ------------------------------------------
                // MISTLANDS MONSTERS faction (Faction.MistlandsMonsters)
                // ------------------------------------------
                if (__instance.m_faction == Character.Faction.MistlandsMonsters)
                {
                    AddNewCreatureDrop(
                        __instance,
                        newDropPrefab: "eo_nature_wisp",
                        amountMin: Registration.Config.MistlandsMonstersMin.Value,
                        amountMax: Registration.Config.MistlandsMonstersMax.Value,
                        dropChance: Registration.Config.MistlandsMonstersChance.Value,
                        levelMultiplier: Registration.Config.MistlandsMonstersMultiplier.Value,
                        onePerPlayer: Registration.Config.MistlandsMonstersOnePerPlayer.Value
                    );
                }

                // ------------------------------------------
                // DEMON faction (Faction.Demon)
                // ------------------------------------------
                if (__instance.m_faction == Character.Faction.Demon)
                {
                    // Demon is the last branch; a creature whose faction matches none of the seven
                    // checks falls through with its drop list untouched.
                    AddNewCreatureDrop(
                        __instance,
                        newDropPrefab: "eo_fire_wisp",
                        amountMin: Registration.Config.DemonMin.Value,
                        amountMax: Registration.Config.DemonMax.Value,
                        dropChance: Registration.Config.DemonChance.Value,
                        levelMultiplier: Registration.Config.DemonMultiplier.Value,
                        onePerPlayer: Registration.Config.DemonOnePerPlayer.Value
                    );
                }
            }

            // Helper that finds the CharacterDrop and adds a new drop entry
            private static void AddNewCreatureDrop(
                Humanoid humanoid,
                string newDropPrefab,
                int amountMin,
                int amountMax,
                float dropChance,
                bool levelMultiplier,
                bool onePerPlayer)
            {
                // Returns before touching gameObject when given null.
                if (humanoid == null) return;

                // TryGetComponent leaves creatures without a CharacterDrop component unchanged; no
                // component is created for them.
                if (humanoid.gameObject.TryGetComponent<CharacterDrop>(out var characterDrop))
                {
                    // The lookup is by prefab name in the networked scene registry, so each wisp
                    // prefab must already be registered there under exactly these names.
                    GameObject prefabToDrop = ZNetScene.instance.GetPrefab(newDropPrefab);
                    // An unknown name yields null, and the drop is skipped rather than added with
                    // an empty prefab.
                    if (prefabToDrop == null) return;

                    // Config values are copied as read; nothing here reorders min and max or
                    // clamps the chance. For example, DemonMin 1, DemonMax 3 and DemonChance 0.25
                    // give an entry with m_amountMin 1, m_amountMax 3 and m_chance 0.25.
                    CharacterDrop.Drop newDrop = new CharacterDrop.Drop
                    {
                        m_amountMin = amountMin,
                        m_amountMax = amountMax,
                        m_chance = dropChance,
                        m_levelMultiplier = levelMultiplier,
                        m_onePerPlayer = onePerPlayer,
                        m_prefab = prefabToDrop
                    };
                    // Appends after the creature's existing drops, so built-in loot entries stay
                    // as they were; no existing entry is checked or replaced.
                    characterDrop.m_drops.Add(newDrop);
                }
            }
        }
    }
}
