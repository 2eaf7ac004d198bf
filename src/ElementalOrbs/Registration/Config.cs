/*
 * Declares the mod's configuration entries and the helpers that create them through the running
 * plugin instance. An entry can be made in one of two ways: LocalConfig binds straight to the
 * plugin's BepInEx ConfigFile, while SyncConfig hands the same arguments to the plugin's own
 * config method with synced set to true. RegisterAll uses SyncConfig to fill seven faction drop
 * groups, each with the same five keys. Every helper, and RegisterAll itself, needs the static
 * ElementalOrbsPlugin.context to be set first; before that the helpers return null and RegisterAll
 * does nothing, so the entries stay null.
 */
using BepInEx.Configuration;
using ElementalOrbs;
using UnityEngine;

namespace ElementalOrbs.Registration
{
    /// <summary>
    /// Static, so there is one set of entries for the whole process, reached through the class name
    /// rather than through an instance.
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// Each wisp kind gets an int health entry and a float fly-speed entry; unlike the faction
        /// groups below, these are internal static fields rather than properties, so any code in
        /// the assembly can both read and assign them.
        /// </summary>
        internal static ConfigEntry<int> CreatureHealthFireWisp;
        internal static ConfigEntry<float> CreatureFlySpeedFireWisp;

        internal static ConfigEntry<int> CreatureHealthWaterWisp;
        internal static ConfigEntry<float> CreatureFlySpeedWaterWisp;

        internal static ConfigEntry<int> CreatureHealthFrostWisp;
        internal static ConfigEntry<float> CreatureFlySpeedFrostWisp;

        internal static ConfigEntry<int> CreatureHealthShockWisp;
        internal static ConfigEntry<float> CreatureFlySpeedShockWisp;

        internal static ConfigEntry<int> CreatureHealthWindWisp;
        internal static ConfigEntry<float> CreatureFlySpeedWindWisp;

        internal static ConfigEntry<int> CreatureHealthNatureWisp;
        internal static ConfigEntry<float> CreatureFlySpeedNatureWisp;

        internal static ConfigEntry<int> CreatureHealthArcaneWisp;
        internal static ConfigEntry<float> CreatureFlySpeedArcaneWisp;

        internal static ConfigEntry<int> CreatureHealthFairyWisp;
        internal static ConfigEntry<float> CreatureFlySpeedFairyWisp;

        internal static ConfigEntry<int> CreatureHealthHolyWisp;
        internal static ConfigEntry<float> CreatureFlySpeedHolyWisp;

        internal static ConfigEntry<int> CreatureHealthLightWisp;
        internal static ConfigEntry<float> CreatureFlySpeedLightWisp;

        internal static ConfigEntry<int> CreatureHealthUniverseWisp;
        internal static ConfigEntry<float> CreatureFlySpeedUniverseWisp;

        internal static ConfigEntry<int> CreatureHealthMistWisp;
        internal static ConfigEntry<float> CreatureFlySpeedMistWisp;

        internal static ConfigEntry<int> CreatureHealthCrimsonWisp;
        internal static ConfigEntry<float> CreatureFlySpeedCrimsonWisp;

        internal static ConfigEntry<int> CreatureHealthDarkWisp;
        internal static ConfigEntry<float> CreatureFlySpeedDarkWisp;

        internal static ConfigEntry<int> CreatureHealthVoidWisp;
        internal static ConfigEntry<float> CreatureFlySpeedVoidWisp;

        /// <summary>
        /// A public getter with a private setter means other code can read each faction entry but
        /// only this class assigns it, which happens in RegisterAll. Every faction group has the
        /// same shape: int min and max counts, a float chance and two bool switches.
        /// </summary>
        public static ConfigEntry<int> AnimalsVegMin { get; private set; }
        public static ConfigEntry<int> AnimalsVegMax { get; private set; }
        public static ConfigEntry<float> AnimalsVegChance { get; private set; }
        /// <summary>
        /// The two bool switches only carry a default of false and a description here; what they
        /// change depends on the code that reads their values.
        /// </summary>
        public static ConfigEntry<bool> AnimalsVegMultiplier { get; private set; }
        public static ConfigEntry<bool> AnimalsVegOnePerPlayer { get; private set; }

        public static ConfigEntry<int> ForestMonstersMin { get; private set; }
        public static ConfigEntry<int> ForestMonstersMax { get; private set; }
        public static ConfigEntry<float> ForestMonstersChance { get; private set; }
        public static ConfigEntry<bool> ForestMonstersMultiplier { get; private set; }
        public static ConfigEntry<bool> ForestMonstersOnePerPlayer { get; private set; }

        public static ConfigEntry<int> UndeadMin { get; private set; }
        public static ConfigEntry<int> UndeadMax { get; private set; }
        public static ConfigEntry<float> UndeadChance { get; private set; }
        public static ConfigEntry<bool> UndeadMultiplier { get; private set; }
        public static ConfigEntry<bool> UndeadOnePerPlayer { get; private set; }

        public static ConfigEntry<int> MountainMonstersMin { get; private set; }
        public static ConfigEntry<int> MountainMonstersMax { get; private set; }
        public static ConfigEntry<float> MountainMonstersChance { get; private set; }
        public static ConfigEntry<bool> MountainMonstersMultiplier { get; private set; }
        public static ConfigEntry<bool> MountainMonstersOnePerPlayer { get; private set; }

        public static ConfigEntry<int> PlainsMonstersMin { get; private set; }
        public static ConfigEntry<int> PlainsMonstersMax { get; private set; }
        public static ConfigEntry<float> PlainsMonstersChance { get; private set; }
        public static ConfigEntry<bool> PlainsMonstersMultiplier { get; private set; }
        public static ConfigEntry<bool> PlainsMonstersOnePerPlayer { get; private set; }

        public static ConfigEntry<int> MistlandsMonstersMin { get; private set; }
        public static ConfigEntry<int> MistlandsMonstersMax { get; private set; }
        public static ConfigEntry<float> MistlandsMonstersChance { get; private set; }
        public static ConfigEntry<bool> MistlandsMonstersMultiplier { get; private set; }
        public static ConfigEntry<bool> MistlandsMonstersOnePerPlayer { get; private set; }

        public static ConfigEntry<int> DemonMin { get; private set; }
        public static ConfigEntry<int> DemonMax { get; private set; }
        public static ConfigEntry<float> DemonChance { get; private set; }
        public static ConfigEntry<bool> DemonMultiplier { get; private set; }
        public static ConfigEntry<bool> DemonOnePerPlayer { get; private set; }

        /// <summary>
        /// Binds directly on the plugin's ConfigFile, without passing through the plugin's config
        /// method. It returns null when the static context is not set yet, so a caller that binds
        /// too early gets null back instead of an exception and has to check for it. Only context
        /// is tested here, not context.Config.
        /// </summary>
        public static ConfigEntry<T> LocalConfig<T>(string section, string key, T defaultValue, string description)
        {
            if (ElementalOrbsPlugin.context == null)
                return null;
            return ElementalOrbsPlugin.context.Config.Bind<T>(section, key, defaultValue, description);
        }

        /// <summary>
        /// Takes a ConfigDescription instead of a string, which is how BepInEx attaches extra
        /// metadata such as an acceptable value range to an entry. This overload also returns null
        /// when context.Config is null.
        /// </summary>
        public static ConfigEntry<T> LocalConfig<T>(string section, string key, T defaultValue, ConfigDescription description)
        {
            if (ElementalOrbsPlugin.context == null || ElementalOrbsPlugin.context.Config == null)
                return null;
            return ElementalOrbsPlugin.context.Config.Bind<T>(section, key, defaultValue, description);
        }

        /// <summary>
        /// Passes the arguments to the plugin's config method with synced: true instead of calling
        /// Bind itself. A null return means only that the plugin instance was not yet available,
        /// since context is the only thing checked. RegisterAll uses this path for every entry it
        /// creates.
        /// </summary>
        public static ConfigEntry<T> SyncConfig<T>(string section, string key, T defaultValue, string description)
        {
            if (ElementalOrbsPlugin.context == null)
                return null;
            return ElementalOrbsPlugin.context.config<T>(section, key, defaultValue, description, synced: true);
        }

        /// <summary>
        /// The ConfigDescription form of SyncConfig, with the same null guard and the same synced:
        /// true flag.
        /// </summary>
        public static ConfigEntry<T> SyncConfig<T>(string section, string key, T defaultValue, ConfigDescription description)
        {
            if (ElementalOrbsPlugin.context == null)
                return null;
            return ElementalOrbsPlugin.context.config<T>(section, key, defaultValue, description, synced: true);
        }

        /// <summary>
        /// Must run after ElementalOrbsPlugin.context is assigned. If context is still null, the
        /// whole block is skipped and every faction property stays null, so reading .Value on any
        /// of them later would throw. Each call creates one entry, in the order written.
        /// </summary>
        public static void RegisterAll(ElementalOrbsPlugin plugin)
        {
            if (ElementalOrbsPlugin.context != null)
            {
                // Each group binds its five entries under one section string, so in the config
                // file they sit together under that heading. The key names repeat in every
                // section, which works because BepInEx identifies an entry by section and key
                // together. Defaults are min 1, max 1, chance 0.10 and both switches false.
                AnimalsVegMin           = SyncConfig<int>("2- Faction Drops - AnimalsVeg", "Min drop", 1, "The minimum amount of drops");
                AnimalsVegMax           = SyncConfig<int>("2- Faction Drops - AnimalsVeg", "Max drop", 1, "The maximum amount of drops");
                // A plain string description attaches no acceptable range, so nothing here checks
                // that Drop Chance stays in any bounds or that Min drop is at most Max drop. A
                // saved Min drop of 3 with a Max drop of 1 is stored as written.
                AnimalsVegChance        = SyncConfig<float>("2- Faction Drops - AnimalsVeg", "Drop Chance", 0.10f, "The chance for the item to drop");
                AnimalsVegMultiplier    = SyncConfig<bool>("2- Faction Drops - AnimalsVeg", "Multiplier", false, "Multiply drops by creature star");
                AnimalsVegOnePerPlayer  = SyncConfig<bool>("2- Faction Drops - AnimalsVeg", "One Per Player", false, "Only one drop per player");

                // Same five keys and defaults as the AnimalsVeg group; only the section string
                // changes. A typo in one of the five copies of that string would split the group
                // across two headings in the file.
                ForestMonstersMin           = SyncConfig<int>("2- Faction Drops - ForestMonsters", "Min drop", 1, "The minimum amount of drops");
                ForestMonstersMax           = SyncConfig<int>("2- Faction Drops - ForestMonsters", "Max drop", 1, "The maximum amount of drops");
                ForestMonstersChance        = SyncConfig<float>("2- Faction Drops - ForestMonsters", "Drop Chance", 0.10f, "The chance for the item to drop");
                ForestMonstersMultiplier    = SyncConfig<bool>("2- Faction Drops - ForestMonsters", "Multiplier", false, "Multiply drops by creature star");
                ForestMonstersOnePerPlayer  = SyncConfig<bool>("2- Faction Drops - ForestMonsters", "One Per Player", false, "Only one drop per player");

                // The Undead group follows the same pattern, and its section string is repeated
                // five times like the others.
                UndeadMin           = SyncConfig<int>("2- Faction Drops - Undead", "Min drop", 1, "The minimum amount of drops");
                UndeadMax           = SyncConfig<int>("2- Faction Drops - Undead", "Max drop", 1, "The maximum amount of drops");
                UndeadChance        = SyncConfig<float>("2- Faction Drops - Undead", "Drop Chance", 0.10f, "The chance for the item to drop");
                UndeadMultiplier    = SyncConfig<bool>("2- Faction Drops - Undead", "Multiplier", false, "Multiply drops by creature star");
                UndeadOnePerPlayer  = SyncConfig<bool>("2- Faction Drops - Undead", "One Per Player", false, "Only one drop per player");

                // The MountainMonsters group binds exactly like the rest; only the column
                // alignment of its last line differs.
                MountainMonstersMin         = SyncConfig<int>("2- Faction Drops - MountainMonsters", "Min drop", 1, "The minimum amount of drops");
                MountainMonstersMax         = SyncConfig<int>("2- Faction Drops - MountainMonsters", "Max drop", 1, "The maximum amount of drops");
                MountainMonstersChance      = SyncConfig<float>("2- Faction Drops - MountainMonsters", "Drop Chance", 0.10f, "The chance for the item to drop");
                MountainMonstersMultiplier  = SyncConfig<bool>("2- Faction Drops - MountainMonsters", "Multiplier", false, "Multiply drops by creature star");
                MountainMonstersOnePerPlayer= SyncConfig<bool>("2- Faction Drops - MountainMonsters", "One Per Player", false, "Only one drop per player");

                // The PlainsMonsters group has the same keys and defaults, with its own section
                // string.
                PlainsMonstersMin           = SyncConfig<int>("2- Faction Drops - PlainsMonsters", "Min drop", 1, "The minimum amount of drops");
                PlainsMonstersMax           = SyncConfig<int>("2- Faction Drops - PlainsMonsters", "Max drop", 1, "The maximum amount of drops");
                PlainsMonstersChance        = SyncConfig<float>("2- Faction Drops - PlainsMonsters", "Drop Chance", 0.10f, "The chance for the item to drop");
                PlainsMonstersMultiplier    = SyncConfig<bool>("2- Faction Drops - PlainsMonsters", "Multiplier", false, "Multiply drops by creature star");
                PlainsMonstersOnePerPlayer  = SyncConfig<bool>("2- Faction Drops - PlainsMonsters", "One Per Player", false, "Only one drop per player");

                // Changing a section or key string here makes BepInEx look up a new entry, so a
                // value a user saved under the old name is no longer read into the property and
                // the default applies instead.
                MistlandsMonstersMin           = SyncConfig<int>("2- Faction Drops - MistlandsMonsters", "Min drop", 1, "The minimum amount of drops");
                MistlandsMonstersMax           = SyncConfig<int>("2- Faction Drops - MistlandsMonsters", "Max drop", 1, "The maximum amount of drops");
                MistlandsMonstersChance        = SyncConfig<float>("2- Faction Drops - MistlandsMonsters", "Drop Chance", 0.10f, "The chance for the item to drop");
                MistlandsMonstersMultiplier    = SyncConfig<bool>("2- Faction Drops - MistlandsMonsters", "Multiplier", false, "Multiply drops by creature star");
                MistlandsMonstersOnePerPlayer  = SyncConfig<bool>("2- Faction Drops - MistlandsMonsters", "One Per Player", false, "Only one drop per player");

                // Demon is the last group. A new faction would need five new properties above plus
                // a matching block here, with its own section string, to be bound the same way.
                DemonMin           = SyncConfig<int>("2- Faction Drops - Demon", "Min drop", 1, "The minimum amount of drops");
                DemonMax           = SyncConfig<int>("2- Faction Drops - Demon", "Max drop", 1, "The maximum amount of drops");
                DemonChance        = SyncConfig<float>("2- Faction Drops - Demon", "Drop Chance", 0.10f, "The chance for the item to drop");
                DemonMultiplier    = SyncConfig<bool>("2- Faction Drops - Demon", "Multiplier", false, "Multiply drops by creature star");
                DemonOnePerPlayer  = SyncConfig<bool>("2- Faction Drops - Demon", "One Per Player", false, "Only one drop per player");
            }
        }
    }
}
