// Small working replacement of the CreatureManager library: creatures loaded from the plug-in's asset
// bundle, registered with ZNetScene when the game starts and shaped by their properties (faction,
// taming, drops), with their spawn values as settings of the plug-in and an entry in the game's
// spawn list while they can spawn.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BepInEx.Configuration;
using HarmonyLib;
using ItemManager;
using UnityEngine;

namespace CreatureManager
{
    public enum SpawnTime
    {
        Day,
        Night,
        Always
    }

    public enum SpawnArea
    {
        Center,
        Edge,
        Everywhere
    }

    public enum Forest
    {
        Yes,
        No,
        Both
    }

    public enum GlobalKey
    {
        None
    }

    public enum Weather
    {
        ClearSkies
    }

    public class Range
    {
        public float min;
        public float max;

        public Range(float min, float max)
        {
            this.min = min;
            this.max = max;
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0} - {1}", min, max);

        internal static Range Parse(string range)
        {
            string[] bounds = range.Split(" - ");
            return new Range(float.Parse(bounds[0], CultureInfo.InvariantCulture), float.Parse(bounds[1], CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// This stub's drop has only an amount and a chance; the library's Drop also has one-per-player
    /// and multiply-by-level settings. Here CharacterDrop.Drop keeps its own defaults for those
    /// two.
    /// </summary>
    public class Drop
    {
        public Range Amount = new(1f, 1f);
        public float DropChance = 100f;
    }

    public class DropList
    {
        internal readonly Dictionary<string, Drop> drops = new();

        public Drop this[string prefabName] => drops.TryGetValue(prefabName, out Drop drop) ? drop : drops[prefabName] = new Drop();
    }

    public class Creature
    {
        private static readonly List<Creature> registeredCreatures = new();

        public readonly GameObject Prefab;
        public readonly DropList Drops = new();

        public bool ConfigurationEnabled;
        public bool CanSpawn = true;
        public bool CanBeTamed;
        public Character.Faction Faction;
        public string FoodItems = "";
        public float FedDuration = 200f;
        public float TamingTime = 1800f;
        public bool SpawnsTamed;
        public SpawnTime SpecificSpawnTime = SpawnTime.Always;
        public Range RequiredAltitude = new(5f, 1000f);
        public Range RequiredOceanDepth = new(0f, 0f);
        public GlobalKey RequiredGlobalKey = GlobalKey.None;
        public Heightmap.Biome Biome = Heightmap.Biome.Meadows;
        public SpawnArea SpecificSpawnArea = SpawnArea.Everywhere;
        public Range GroupSize = new(1f, 1f);
        public int CheckSpawnInterval = 600;
        public float SpawnChance = 100f;
        public Forest ForestSpawn = Forest.Both;
        public Weather RequiredWeather = Weather.ClearSkies;
        public float SpawnAltitude = 0.5f;
        public bool CanHaveStars = true;
        public bool AttackImmediately;
        public int Maximum = 1;

        private bool bound;

        static Creature()
        {
            Harmony harmony = new("CreatureManager");
            harmony.Patch(AccessTools.Method(typeof(ZNetScene), "Awake"), postfix: new HarmonyMethod(typeof(Creature), nameof(Patch_ZNetSceneAwake)));
            harmony.Patch(AccessTools.Method(typeof(ObjectDB), "Awake"), postfix: new HarmonyMethod(typeof(Creature), nameof(Patch_ObjectDBAwake)));
        }

        public Creature(string assetBundleFileName, string prefabName, string folderName = "assets")
        {
            Prefab = PrefabManager.RegisterAssetBundle(assetBundleFileName, folderName).LoadAsset<GameObject>(prefabName);
            registeredCreatures.Add(this);
        }

        private static void Patch_ZNetSceneAwake(ZNetScene __instance)
        {
            __instance.m_prefabs.AddRange(registeredCreatures.Select(creature => creature.Prefab));
        }

        private static void Patch_ObjectDBAwake(ObjectDB __instance)
        {
            foreach (Creature creature in registeredCreatures)
            {
                if (!creature.bound && creature.ConfigurationEnabled)
                {
                    creature.BindConfigs();
                }
                creature.bound = true;
                creature.Shape(__instance);
                creature.UpdateSpawn();
            }
        }

        private void Shape(ObjectDB objectDB)
        {
            Prefab.GetComponent<Character>().m_faction = Faction;
            if (CanBeTamed)
            {
                Tameable tameable = Prefab.GetComponent<Tameable>() ?? Prefab.AddComponent<Tameable>();
                tameable.m_fedDuration = FedDuration;
                tameable.m_tamingTime = TamingTime;
                tameable.m_startsTamed = SpawnsTamed;
                MonsterAI monsterAI = Prefab.GetComponent<MonsterAI>() ?? Prefab.AddComponent<MonsterAI>();
                monsterAI.m_consumeItems = FoodItems.Split(',')
                    .Select(food => objectDB.GetItemPrefab(food.Trim())?.GetComponent<ItemDrop>())
                    .Where(food => food != null).ToList();
            }
            CharacterDrop characterDrop = Prefab.GetComponent<CharacterDrop>() ?? Prefab.AddComponent<CharacterDrop>();
            characterDrop.m_drops = Drops.drops
                .Select(drop => new CharacterDrop.Drop
                {
                    m_prefab = objectDB.GetItemPrefab(drop.Key),
                    m_amountMin = (int)drop.Value.Amount.min,
                    m_amountMax = (int)drop.Value.Amount.max,
                    m_chance = drop.Value.DropChance / 100f
                })
                .Where(drop => drop.m_prefab != null).ToList();
        }

        private void BindConfigs()
        {
            ConfigFile config = PrefabManager.Plugin.Config;
            Bind(config, "Can spawn", CanSpawn, value => CanSpawn = value);
            Bind(config, "Spawn time", SpecificSpawnTime, value => SpecificSpawnTime = value);
            Bind(config, "Required altitude", RequiredAltitude.ToString(), value => RequiredAltitude = Range.Parse(value));
            Bind(config, "Required ocean depth", RequiredOceanDepth.ToString(), value => RequiredOceanDepth = Range.Parse(value));
            Bind(config, "Required global key", RequiredGlobalKey, value => RequiredGlobalKey = value);
            Bind(config, "Biome", Biome, value => Biome = value);
            Bind(config, "Spawn area", SpecificSpawnArea, value => SpecificSpawnArea = value);
            Bind(config, "Group size", GroupSize.ToString(), value => GroupSize = Range.Parse(value));
            Bind(config, "Spawn interval", CheckSpawnInterval, value => CheckSpawnInterval = value);
            Bind(config, "Spawn chance", SpawnChance, value => SpawnChance = value);
            Bind(config, "Forest", ForestSpawn, value => ForestSpawn = value);
            Bind(config, "Required weather", RequiredWeather, value => RequiredWeather = value);
            Bind(config, "Spawn altitude", SpawnAltitude, value => SpawnAltitude = value);
            Bind(config, "Can have stars", CanHaveStars, value => CanHaveStars = value);
            Bind(config, "Attack immediately", AttackImmediately, value => AttackImmediately = value);
            Bind(config, "Maximum", Maximum, value => Maximum = value);
        }

        private void Bind<T>(ConfigFile config, string key, T value, System.Action<T> set)
        {
            ConfigEntry<T> entry = config.Bind(Prefab.name, key, value, key);
            set(entry.Value);
            entry.SettingChanged += (_, _) =>
            {
                set(entry.Value);
                UpdateSpawn();
            };
        }

        private void UpdateSpawn()
        {
            SpawnSystem.m_spawners.RemoveAll(spawn => spawn.m_prefab == Prefab);
            if (!CanSpawn) return;
            SpawnSystem.m_spawners.Add(new SpawnSystem.SpawnData
            {
                m_name = Prefab.name,
                m_prefab = Prefab,
                m_biome = Biome,
                m_biomeArea = SpecificSpawnArea switch
                {
                    SpawnArea.Center => Heightmap.BiomeArea.Median,
                    SpawnArea.Edge => Heightmap.BiomeArea.Edge,
                    _ => Heightmap.BiomeArea.Everything
                },
                m_maxSpawned = Maximum,
                m_spawnInterval = CheckSpawnInterval,
                m_spawnChance = SpawnChance,
                m_requiredGlobalKey = RequiredGlobalKey == GlobalKey.None ? "" : RequiredGlobalKey.ToString(),
                m_requiredEnvironments = { RequiredWeather.ToString() },
                m_groupSizeMin = (int)GroupSize.min,
                m_groupSizeMax = (int)GroupSize.max,
                m_spawnAtDay = SpecificSpawnTime != SpawnTime.Night,
                m_spawnAtNight = SpecificSpawnTime != SpawnTime.Day,
                m_minAltitude = RequiredAltitude.min,
                m_maxAltitude = RequiredAltitude.max,
                m_inForest = ForestSpawn != Forest.No,
                m_outsideForest = ForestSpawn != Forest.Yes,
                m_minOceanDepth = RequiredOceanDepth.min,
                m_maxOceanDepth = RequiredOceanDepth.max,
                m_huntPlayer = AttackImmediately,
                m_groundOffset = SpawnAltitude,
                m_maxLevel = CanHaveStars ? 3 : 1
            });
        }
    }
}
