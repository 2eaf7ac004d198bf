/*
 * Builds fifteen tamable wisp creatures from one asset bundle, then hands each one to its own
 * configuration setup. RegisterAll is the entry point. RegisterWisps creates every
 * CreatureManager.Creature with the same taming, faction, drop and spawn settings and stores it in
 * a static property. ApplyConfigurations then passes each stored creature to a matching
 * ConfigGeneration method. The properties stay null until RegisterAll has run, so the setup step
 * and any other reader depend on that order. In this file the wisps differ only in prefab name and
 * target property.
 */
using System;
using CreatureManager;

namespace ElementalOrbs.Registration
{
    /// <summary>
    /// Static registry of the wisp creatures. The private setters mean only this class assigns
    /// them, and each stays null until RegisterAll has been called.
    /// </summary>
    public static class Creature
    {
        /// <summary>
        /// Fire wisp, built from the eo_fire_wisp prefab. Each property below follows the same
        /// pattern, with its own prefab name and the same settings.
        /// </summary>
        public static CreatureManager.Creature FireWisp { get; private set; }
        public static CreatureManager.Creature WaterWisp { get; private set; }
        public static CreatureManager.Creature FrostWisp { get; private set; }
        public static CreatureManager.Creature ShockWisp { get; private set; }
        public static CreatureManager.Creature NatureWisp { get; private set; }
        public static CreatureManager.Creature WindWisp { get; private set; }
        public static CreatureManager.Creature ArcaneWisp { get; private set; }
        public static CreatureManager.Creature FairyWisp { get; private set; }
        public static CreatureManager.Creature HolyWisp { get; private set; }
        public static CreatureManager.Creature LightWisp { get; private set; }
        public static CreatureManager.Creature UniverseWisp { get; private set; }
        public static CreatureManager.Creature MistWisp { get; private set; }
        public static CreatureManager.Creature DarkWisp { get; private set; }
        public static CreatureManager.Creature CrimsonWisp { get; private set; }
        /// <summary>
        /// Last of the fifteen wisp slots. ApplyConfigurations passes it to SetUpVoidWisp.
        /// </summary>
        public static CreatureManager.Creature VoidWisp { get; private set; }

        /// <summary>
        /// Entry point. It takes the name of the asset bundle that holds every wisp prefab, and
        /// passes bundleName unchanged to each Creature constructor with no check here.
        /// </summary>
        public static void RegisterAll(string bundleName)
        {
            // Construction must come first. ApplyConfigurations reads the static properties, which
            // would still be null if this step were skipped or moved after it. On a repeat call
            // they would still hold the previous call's objects.
            RegisterWisps(bundleName);
            // Runs only after every property has been assigned, so each ConfigGeneration method
            // receives a creature whose initializer and Honey drop settings are already applied.
            ApplyConfigurations();
        }

        /// <summary>
        /// Creates each wisp in turn with an object initializer, then adjusts its Honey drop. The
        /// fifteen blocks match except for the prefab name and the property they assign, so a
        /// change to a shared setting has to be repeated in every block to keep the wisps alike.
        /// </summary>
        private static void RegisterWisps(string bundleName)
        {
            // The arguments are the bundle name, the prefab name inside it and the folder name
            // "assets". The initializer turns configuration on, leaves CanSpawn false, makes the
            // creature tamable, places it in the Players faction and names eo_wisp_treat as its
            // food.
            FireWisp = new CreatureManager.Creature(bundleName, "eo_fire_wisp", "assets")
            {
                ConfigurationEnabled = true,
                CanSpawn = false,
                CanBeTamed = true,
                Faction = Character.Faction.Players,
                FoodItems = "eo_wisp_treat",
                FedDuration = 600f,
                TamingTime = 1800f,
                SpawnsTamed = false,
                SpecificSpawnTime = SpawnTime.Always,
                RequiredAltitude = new Range(5f, 1000f),
                RequiredOceanDepth = new Range(0f, 0f),
                RequiredGlobalKey = GlobalKey.None,
                Biome = Heightmap.Biome.Meadows,
                SpecificSpawnArea = SpawnArea.Everywhere,
                GroupSize = new Range(1f, 2f),
                CheckSpawnInterval = 600,
                SpawnChance = 100f,
                ForestSpawn = Forest.Both,
                RequiredWeather = Weather.ClearSkies,
                SpawnAltitude = 10f,
                CanHaveStars = false,
                AttackImmediately = false,
                Maximum = 2
            };
            // Drops is indexed by item name. This sets the Honey entry's amount range to 1–2.
            FireWisp.Drops["Honey"].Amount = new Range(1f, 2f);
            // With DropChance at 0, the 1–2 Honey amount set above comes with a zero chance.
            // Raising this value is what would let the drop occur.
            FireWisp.Drops["Honey"].DropChance = 0f;

            // Same settings as the fire wisp. FedDuration is 600 and TamingTime is 1800, so taming
            // takes three times as long as one feeding lasts. For example, a wisp fed once stays
            // fed for a third of the taming time.
            WaterWisp = new CreatureManager.Creature(bundleName, "eo_water_wisp", "assets")
            {
                ConfigurationEnabled = true,
                CanSpawn = false,
                CanBeTamed = true,
                Faction = Character.Faction.Players,
                FoodItems = "eo_wisp_treat",
                FedDuration = 600f,
                TamingTime = 1800f,
                SpawnsTamed = false,
                SpecificSpawnTime = SpawnTime.Always,
                RequiredAltitude = new Range(5f, 1000f),
                RequiredOceanDepth = new Range(0f, 0f),
                RequiredGlobalKey = GlobalKey.None,
                Biome = Heightmap.Biome.Meadows,
                SpecificSpawnArea = SpawnArea.Everywhere,
                GroupSize = new Range(1f, 2f),
                CheckSpawnInterval = 600,
                SpawnChance = 100f,
                ForestSpawn = Forest.Both,
                RequiredWeather = Weather.ClearSkies,
                SpawnAltitude = 10f,
                CanHaveStars = false,
                AttackImmediately = false,
                Maximum = 2
            };
            // Same Honey drop pattern as every wisp here: amount range 1–2, chance 0.
            WaterWisp.Drops["Honey"].Amount = new Range(1f, 2f);
            WaterWisp.Drops["Honey"].DropChance = 0f;

            // Same settings. RequiredAltitude allows 5 to 1000, while RequiredOceanDepth is the
            // single-point range 0 to 0. SpawnAltitude 10 is a separate single value, not part of
            // either range.
            FrostWisp = new CreatureManager.Creature(bundleName, "eo_frost_wisp", "assets")
            {
                ConfigurationEnabled = true,
                CanSpawn = false,
                CanBeTamed = true,
                Faction = Character.Faction.Players,
                FoodItems = "eo_wisp_treat",
                FedDuration = 600f,
                TamingTime = 1800f,
                SpawnsTamed = false,
                SpecificSpawnTime = SpawnTime.Always,
                RequiredAltitude = new Range(5f, 1000f),
                RequiredOceanDepth = new Range(0f, 0f),
                RequiredGlobalKey = GlobalKey.None,
                Biome = Heightmap.Biome.Meadows,
                SpecificSpawnArea = SpawnArea.Everywhere,
                GroupSize = new Range(1f, 2f),
                CheckSpawnInterval = 600,
                SpawnChance = 100f,
                ForestSpawn = Forest.Both,
                RequiredWeather = Weather.ClearSkies,
                SpawnAltitude = 10f,
                CanHaveStars = false,
                AttackImmediately = false,
                Maximum = 2
            };
            // Setting Amount before DropChance, or the reverse, gives the same result; the two
            // writes touch different fields of the same Honey entry.
            FrostWisp.Drops["Honey"].Amount = new Range(1f, 2f);
            FrostWisp.Drops["Honey"].DropChance = 0f;

            // Same settings. GroupSize is 1–2 and Maximum is 2, so the largest possible group
            // already equals the Maximum value.
            ShockWisp = new CreatureManager.Creature(bundleName, "eo_shock_wisp", "assets")
            {
                ConfigurationEnabled = true,
                CanSpawn = false,
                CanBeTamed = true,
                Faction = Character.Faction.Players,
                FoodItems = "eo_wisp_treat",
                FedDuration = 600f,
                TamingTime = 1800f,
                SpawnsTamed = false,
                SpecificSpawnTime = SpawnTime.Always,
                RequiredAltitude = new Range(5f, 1000f),
                RequiredOceanDepth = new Range(0f, 0f),
                RequiredGlobalKey = GlobalKey.None,
                Biome = Heightmap.Biome.Meadows,
                SpecificSpawnArea = SpawnArea.Everywhere,
                GroupSize = new Range(1f, 2f),
                CheckSpawnInterval = 600,
                SpawnChance = 100f,
                ForestSpawn = Forest.Both,
                RequiredWeather = Weather.ClearSkies,
                SpawnAltitude = 10f,
                CanHaveStars = false,
                AttackImmediately = false,
                Maximum = 2
            };
            ShockWisp.Drops["Honey"].Amount = new Range(1f, 2f);
            ShockWisp.Drops["Honey"].DropChance = 0f;

            // Same settings. CheckSpawnInterval is 600 (an int, unlike the float fields) and
            // SpawnChance is 100. This code itself leaves CanSpawn false, so these spawn values
            // are only carried with the creature.
            NatureWisp = new CreatureManager.Creature(bundleName, "eo_nature_wisp", "assets")
            {
                ConfigurationEnabled = true,
                CanSpawn = false,
                CanBeTamed = true,
                Faction = Character.Faction.Players,
                FoodItems = "eo_wisp_treat",
                FedDuration = 600f,
                TamingTime = 1800f,
                SpawnsTamed = false,
                SpecificSpawnTime = SpawnTime.Always,
                RequiredAltitude = new Range(5f, 1000f),
                RequiredOceanDepth = new Range(0f, 0f),
                RequiredGlobalKey = GlobalKey.None,
                Biome = Heightmap.Biome.Meadows,
                SpecificSpawnArea = SpawnArea.Everywhere,
                GroupSize = new Range(1f, 2f),
                CheckSpawnInterval = 600,
                SpawnChance = 100f,
                ForestSpawn = Forest.Both,
                RequiredWeather = Weather.ClearSkies,
                SpawnAltitude = 10f,
                CanHaveStars = false,
                AttackImmediately = false,
                Maximum = 2
            };
            NatureWisp.Drops["Honey"].Amount = new Range(1f, 2f);
            NatureWisp.Drops["Honey"].DropChance = 0f;

            // Same settings. The spawn rules name the Meadows biome, SpawnArea Everywhere,
            // ForestSpawn Both, ClearSkies weather and SpawnTime Always. Biome and weather are the
            // only narrowing conditions among them.
            WindWisp = new CreatureManager.Creature(bundleName, "eo_wind_wisp", "assets")
            {
                ConfigurationEnabled = true,
                CanSpawn = false,
                CanBeTamed = true,
                Faction = Character.Faction.Players,
                FoodItems = "eo_wisp_treat",
                FedDuration = 600f,
                TamingTime = 1800f,
                SpawnsTamed = false,
                SpecificSpawnTime = SpawnTime.Always,
                RequiredAltitude = new Range(5f, 1000f),
                RequiredOceanDepth = new Range(0f, 0f),
                RequiredGlobalKey = GlobalKey.None,
                Biome = Heightmap.Biome.Meadows,
                SpecificSpawnArea = SpawnArea.Everywhere,
                GroupSize = new Range(1f, 2f),
                CheckSpawnInterval = 600,
                SpawnChance = 100f,
                ForestSpawn = Forest.Both,
                RequiredWeather = Weather.ClearSkies,
                SpawnAltitude = 10f,
                CanHaveStars = false,
                AttackImmediately = false,
                Maximum = 2
            };
            WindWisp.Drops["Honey"].Amount = new Range(1f, 2f);
            WindWisp.Drops["Honey"].DropChance = 0f;

            // Same settings. RequiredGlobalKey None means no global key is demanded, and
            // CanHaveStars and AttackImmediately are both false.
            ArcaneWisp = new CreatureManager.Creature(bundleName, "eo_arcane_wisp", "assets")
            {
                ConfigurationEnabled = true,
                CanSpawn = false,
                CanBeTamed = true,
                Faction = Character.Faction.Players,
                FoodItems = "eo_wisp_treat",
                FedDuration = 600f,
                TamingTime = 1800f,
                SpawnsTamed = false,
                SpecificSpawnTime = SpawnTime.Always,
                RequiredAltitude = new Range(5f, 1000f),
                RequiredOceanDepth = new Range(0f, 0f),
                RequiredGlobalKey = GlobalKey.None,
                Biome = Heightmap.Biome.Meadows,
                SpecificSpawnArea = SpawnArea.Everywhere,
                GroupSize = new Range(1f, 2f),
                CheckSpawnInterval = 600,
                SpawnChance = 100f,
                ForestSpawn = Forest.Both,
                RequiredWeather = Weather.ClearSkies,
                SpawnAltitude = 10f,
                CanHaveStars = false,
                AttackImmediately = false,
                Maximum = 2
            };
            ArcaneWisp.Drops["Honey"].Amount = new Range(1f, 2f);
            ArcaneWisp.Drops["Honey"].DropChance = 0f;

            // SpawnsTamed is false, so the wisp is not tame when it appears and has to be fed
            // eo_wisp_treat over TamingTime. Faction is set to Players regardless.
            FairyWisp = new CreatureManager.Creature(bundleName, "eo_fairy_wisp", "assets")
            {
                ConfigurationEnabled = true,
                CanSpawn = false,
                CanBeTamed = true,
                Faction = Character.Faction.Players,
                FoodItems = "eo_wisp_treat",
                FedDuration = 600f,
                TamingTime = 1800f,
                SpawnsTamed = false,
                SpecificSpawnTime = SpawnTime.Always,
                RequiredAltitude = new Range(5f, 1000f),
                RequiredOceanDepth = new Range(0f, 0f),
                RequiredGlobalKey = GlobalKey.None,
                Biome = Heightmap.Biome.Meadows,
                SpecificSpawnArea = SpawnArea.Everywhere,
                GroupSize = new Range(1f, 2f),
                CheckSpawnInterval = 600,
                SpawnChance = 100f,
                ForestSpawn = Forest.Both,
                RequiredWeather = Weather.ClearSkies,
                SpawnAltitude = 10f,
                CanHaveStars = false,
                AttackImmediately = false,
                Maximum = 2
            };
            FairyWisp.Drops["Honey"].Amount = new Range(1f, 2f);
            FairyWisp.Drops["Honey"].DropChance = 0f;

            // The prefab name eo_holy_wisp is the only link between this entry and the bundle
            // asset, so it must match the asset's name exactly, like every other name string here.
            HolyWisp = new CreatureManager.Creature(bundleName, "eo_holy_wisp", "assets")
            {
                ConfigurationEnabled = true,
                CanSpawn = false,
                CanBeTamed = true,
                Faction = Character.Faction.Players,
                FoodItems = "eo_wisp_treat",
                FedDuration = 600f,
                TamingTime = 1800f,
                SpawnsTamed = false,
                SpecificSpawnTime = SpawnTime.Always,
                RequiredAltitude = new Range(5f, 1000f),
                RequiredOceanDepth = new Range(0f, 0f),
                RequiredGlobalKey = GlobalKey.None,
                Biome = Heightmap.Biome.Meadows,
                SpecificSpawnArea = SpawnArea.Everywhere,
                GroupSize = new Range(1f, 2f),
                CheckSpawnInterval = 600,
                SpawnChance = 100f,
                ForestSpawn = Forest.Both,
                RequiredWeather = Weather.ClearSkies,
                SpawnAltitude = 10f,
                CanHaveStars = false,
                AttackImmediately = false,
                Maximum = 2
            };
            HolyWisp.Drops["Honey"].Amount = new Range(1f, 2f);
            HolyWisp.Drops["Honey"].DropChance = 0f;

            // Same settings as the other wisps. Only the prefab name eo_light_wisp and the target
            // property differ.
            LightWisp = new CreatureManager.Creature(bundleName, "eo_light_wisp", "assets")
            {
                ConfigurationEnabled = true,
                CanSpawn = false,
                CanBeTamed = true,
                Faction = Character.Faction.Players,
                FoodItems = "eo_wisp_treat",
                FedDuration = 600f,
                TamingTime = 1800f,
                SpawnsTamed = false,
                SpecificSpawnTime = SpawnTime.Always,
                RequiredAltitude = new Range(5f, 1000f),
                RequiredOceanDepth = new Range(0f, 0f),
                RequiredGlobalKey = GlobalKey.None,
                Biome = Heightmap.Biome.Meadows,
                SpecificSpawnArea = SpawnArea.Everywhere,
                GroupSize = new Range(1f, 2f),
                CheckSpawnInterval = 600,
                SpawnChance = 100f,
                ForestSpawn = Forest.Both,
                RequiredWeather = Weather.ClearSkies,
                SpawnAltitude = 10f,
                CanHaveStars = false,
                AttackImmediately = false,
                Maximum = 2
            };
            LightWisp.Drops["Honey"].Amount = new Range(1f, 2f);
            LightWisp.Drops["Honey"].DropChance = 0f;

            // Same settings. The constructed object is stored in UniverseWisp before its Drops
            // entry is changed, so the two lines below act on the stored instance.
            UniverseWisp = new CreatureManager.Creature(bundleName, "eo_universe_wisp", "assets")
            {
                ConfigurationEnabled = true,
                CanSpawn = false,
                CanBeTamed = true,
                Faction = Character.Faction.Players,
                FoodItems = "eo_wisp_treat",
                FedDuration = 600f,
                TamingTime = 1800f,
                SpawnsTamed = false,
                SpecificSpawnTime = SpawnTime.Always,
                RequiredAltitude = new Range(5f, 1000f),
                RequiredOceanDepth = new Range(0f, 0f),
                RequiredGlobalKey = GlobalKey.None,
                Biome = Heightmap.Biome.Meadows,
                SpecificSpawnArea = SpawnArea.Everywhere,
                GroupSize = new Range(1f, 2f),
                CheckSpawnInterval = 600,
                SpawnChance = 100f,
                ForestSpawn = Forest.Both,
                RequiredWeather = Weather.ClearSkies,
                SpawnAltitude = 10f,
                CanHaveStars = false,
                AttackImmediately = false,
                Maximum = 2
            };
            UniverseWisp.Drops["Honey"].Amount = new Range(1f, 2f);
            UniverseWisp.Drops["Honey"].DropChance = 0f;

            // Same settings, with the prefab name eo_mist_wisp.
            MistWisp = new CreatureManager.Creature(bundleName, "eo_mist_wisp", "assets")
            {
                ConfigurationEnabled = true,
                CanSpawn = false,
                CanBeTamed = true,
                Faction = Character.Faction.Players,
                FoodItems = "eo_wisp_treat",
                FedDuration = 600f,
                TamingTime = 1800f,
                SpawnsTamed = false,
                SpecificSpawnTime = SpawnTime.Always,
                RequiredAltitude = new Range(5f, 1000f),
                RequiredOceanDepth = new Range(0f, 0f),
                RequiredGlobalKey = GlobalKey.None,
                Biome = Heightmap.Biome.Meadows,
                SpecificSpawnArea = SpawnArea.Everywhere,
                GroupSize = new Range(1f, 2f),
                CheckSpawnInterval = 600,
                SpawnChance = 100f,
                ForestSpawn = Forest.Both,
                RequiredWeather = Weather.ClearSkies,
                SpawnAltitude = 10f,
                CanHaveStars = false,
                AttackImmediately = false,
                Maximum = 2
            };
            MistWisp.Drops["Honey"].Amount = new Range(1f, 2f);
            MistWisp.Drops["Honey"].DropChance = 0f;

            // Same settings. Dark is built before Crimson here, though ApplyConfigurations visits
            // Crimson first.
            DarkWisp = new CreatureManager.Creature(bundleName, "eo_dark_wisp", "assets")
            {
                ConfigurationEnabled = true,
                CanSpawn = false,
                CanBeTamed = true,
                Faction = Character.Faction.Players,
                FoodItems = "eo_wisp_treat",
                FedDuration = 600f,
                TamingTime = 1800f,
                SpawnsTamed = false,
                SpecificSpawnTime = SpawnTime.Always,
                RequiredAltitude = new Range(5f, 1000f),
                RequiredOceanDepth = new Range(0f, 0f),
                RequiredGlobalKey = GlobalKey.None,
                Biome = Heightmap.Biome.Meadows,
                SpecificSpawnArea = SpawnArea.Everywhere,
                GroupSize = new Range(1f, 2f),
                CheckSpawnInterval = 600,
                SpawnChance = 100f,
                ForestSpawn = Forest.Both,
                RequiredWeather = Weather.ClearSkies,
                SpawnAltitude = 10f,
                CanHaveStars = false,
                AttackImmediately = false,
                Maximum = 2
            };
            DarkWisp.Drops["Honey"].Amount = new Range(1f, 2f);
            DarkWisp.Drops["Honey"].DropChance = 0f;

            // Same settings, with the prefab name eo_crimson_wisp.
            CrimsonWisp = new CreatureManager.Creature(bundleName, "eo_crimson_wisp", "assets")
            {
                ConfigurationEnabled = true,
                CanSpawn = false,
                CanBeTamed = true,
                Faction = Character.Faction.Players,
                FoodItems = "eo_wisp_treat",
                FedDuration = 600f,
                TamingTime = 1800f,
                SpawnsTamed = false,
                SpecificSpawnTime = SpawnTime.Always,
                RequiredAltitude = new Range(5f, 1000f),
                RequiredOceanDepth = new Range(0f, 0f),
                RequiredGlobalKey = GlobalKey.None,
                Biome = Heightmap.Biome.Meadows,
                SpecificSpawnArea = SpawnArea.Everywhere,
                GroupSize = new Range(1f, 2f),
                CheckSpawnInterval = 600,
                SpawnChance = 100f,
                ForestSpawn = Forest.Both,
                RequiredWeather = Weather.ClearSkies,
                SpawnAltitude = 10f,
                CanHaveStars = false,
                AttackImmediately = false,
                Maximum = 2
            };
            CrimsonWisp.Drops["Honey"].Amount = new Range(1f, 2f);
            CrimsonWisp.Drops["Honey"].DropChance = 0f;

            // Last wisp created. ApplyConfigurations has to run after this block, or VoidWisp
            // would still be unset when passed on.
            VoidWisp = new CreatureManager.Creature(bundleName, "eo_void_wisp", "assets")
            {
                ConfigurationEnabled = true,
                CanSpawn = false,
                CanBeTamed = true,
                Faction = Character.Faction.Players,
                FoodItems = "eo_wisp_treat",
                FedDuration = 600f,
                TamingTime = 1800f,
                SpawnsTamed = false,
                SpecificSpawnTime = SpawnTime.Always,
                RequiredAltitude = new Range(5f, 1000f),
                RequiredOceanDepth = new Range(0f, 0f),
                RequiredGlobalKey = GlobalKey.None,
                Biome = Heightmap.Biome.Meadows,
                SpecificSpawnArea = SpawnArea.Everywhere,
                GroupSize = new Range(1f, 2f),
                CheckSpawnInterval = 600,
                SpawnChance = 100f,
                ForestSpawn = Forest.Both,
                RequiredWeather = Weather.ClearSkies,
                SpawnAltitude = 10f,
                CanHaveStars = false,
                AttackImmediately = false,
                Maximum = 2
            };
            VoidWisp.Drops["Honey"].Amount = new Range(1f, 2f);
            // When this line finishes, every wisp property has a creature with its Honey drop
            // adjusted, which is the state ApplyConfigurations expects.
            VoidWisp.Drops["Honey"].DropChance = 0f;
        }
        
        /// <summary>
        /// Hands each stored wisp to its matching ConfigGeneration method, one call per property,
        /// fifteen in all. The call order differs slightly from the build order (wind before
        /// nature, crimson before dark). Each call gets a different creature, so the order only
        /// matters if those methods depend on one another.
        /// </summary>
        private static void ApplyConfigurations()
        {
            // Each argument must already be non-null. Calling this method before RegisterWisps
            // would pass null to every setup method.
            Utils.ConfigGeneration.SetUpFireWisp(FireWisp);
            Utils.ConfigGeneration.SetUpWaterWisp(WaterWisp);
            Utils.ConfigGeneration.SetUpFrostWisp(FrostWisp);
            Utils.ConfigGeneration.SetUpShockWisp(ShockWisp);
            Utils.ConfigGeneration.SetUpWindWisp(WindWisp);
            Utils.ConfigGeneration.SetUpNatureWisp(NatureWisp);
            Utils.ConfigGeneration.SetUpArcaneWisp(ArcaneWisp);
            Utils.ConfigGeneration.SetUpFairyWisp(FairyWisp);
            Utils.ConfigGeneration.SetUpHolyWisp(HolyWisp);
            Utils.ConfigGeneration.SetUpLightWisp(LightWisp);
            Utils.ConfigGeneration.SetUpUniverseWisp(UniverseWisp);
            Utils.ConfigGeneration.SetUpMistWisp(MistWisp);
            Utils.ConfigGeneration.SetUpCrimsonWisp(CrimsonWisp);
            Utils.ConfigGeneration.SetUpDarkWisp(DarkWisp);
            // Final setup call. Adding a wisp needs a property, a block in RegisterWisps and a
            // matching call here.
            Utils.ConfigGeneration.SetUpVoidWisp(VoidWisp);
        }
    }
}
