// Small working replacement of the ItemManager library: items loaded from the plug-in's asset bundle,
// registered with ZNetScene and ObjectDB when the game starts, with their English texts, their
// recipes and, where marked configurable, their recipe or stats as settings of the plug-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx;
using BepInEx.Bootstrap;
using BepInEx.Configuration;
using HarmonyLib;
using UnityEngine;

namespace ItemManager
{
    /// <summary>
    /// Holds only the Recipe and Stats flags of the library's enum, which also has values such as
    /// Drop and Trader.
    /// </summary>
    [Flags]
    public enum Configurability
    {
        Recipe = 1,
        Stats = 2
    }

    /// <summary>
    /// Only two of the library's many stations; in StationPrefab, any value other than Workbench
    /// maps to the artisan station.
    /// </summary>
    public enum CraftingTable
    {
        Workbench,
        ArtisanTable
    }

    public class LocalizeKey
    {
        private readonly string key;

        public LocalizeKey(string token)
        {
            key = token.TrimStart('$');
        }

        public void English(string text) => Localization.instance.AddWord(key, text);
    }

    public class RequiredResourceList
    {
        public readonly List<(string itemName, int amount)> Requirements = new();

        public void Add(string itemName, int amount) => Requirements.Add((itemName, amount));

        internal string Costs() => string.Join(",", Requirements.Select(requirement => $"{requirement.itemName}:{requirement.amount}"));
    }

    public class CraftingStationList
    {
        public readonly List<(CraftingTable table, int level)> Stations = new();

        public void Add(CraftingTable table, int level) => Stations.Add((table, level));
    }

    public static class PrefabManager
    {
        internal static BaseUnityPlugin Plugin => Chainloader.ManagerObject.GetComponent<BaseUnityPlugin>();

        // A bundle loads once; later calls get the one already loaded under that name.
        public static AssetBundle RegisterAssetBundle(string assetBundleFileName, string folderName = "assets")
        {
            AssetBundle loaded = AssetBundle.GetAllLoadedAssetBundles().FirstOrDefault(bundle => bundle.name == assetBundleFileName);
            if (loaded != null) return loaded;
            Assembly assembly = Plugin.GetType().Assembly;
            using Stream stream = assembly.GetManifestResourceStream(assembly.GetManifestResourceNames().Single(resource => resource.EndsWith($"{folderName}.{assetBundleFileName}")));
            return AssetBundle.LoadFromStream(stream);
        }
    }

    public class Item
    {
        private static readonly List<Item> registeredItems = new();

        public readonly GameObject Prefab;
        public readonly LocalizeKey Name;
        public readonly LocalizeKey Description;
        public readonly CraftingStationList Crafting = new();
        public readonly RequiredResourceList RequiredItems = new();
        public readonly RequiredResourceList RequiredUpgradeItems = new();
        public Configurability Configurable;

        private bool bound;
        private ConfigEntry<CraftingTable> craftingStation;
        private ConfigEntry<int> stationLevel;
        private ConfigEntry<string> craftingCosts;
        private ConfigEntry<string> upgradingCosts;

        static Item()
        {
            Harmony harmony = new("ItemManager");
            harmony.Patch(AccessTools.Method(typeof(ZNetScene), "Awake"), postfix: new HarmonyMethod(typeof(Item), nameof(Patch_ZNetSceneAwake)));
            harmony.Patch(AccessTools.Method(typeof(ObjectDB), "Awake"), postfix: new HarmonyMethod(typeof(Item), nameof(Patch_ObjectDBAwake)));
        }

        public Item(string assetBundleFileName, string prefabName, string folderName = "assets")
        {
            Prefab = PrefabManager.RegisterAssetBundle(assetBundleFileName, folderName).LoadAsset<GameObject>(prefabName);
            ItemDrop.ItemData.SharedData shared = Prefab.GetComponent<ItemDrop>().m_itemData.m_shared;
            Name = new LocalizeKey(shared.m_name);
            Description = new LocalizeKey(shared.m_description);
            registeredItems.Add(this);
        }

        private static void Patch_ZNetSceneAwake(ZNetScene __instance)
        {
            __instance.m_prefabs.AddRange(registeredItems.Select(item => item.Prefab));
        }

        private static void Patch_ObjectDBAwake(ObjectDB __instance)
        {
            foreach (Item item in registeredItems)
            {
                if (!item.bound)
                {
                    item.BindConfigs();
                }
                __instance.m_items.Add(item.Prefab);
                item.MakeRecipes();
            }
        }

        private void BindConfigs()
        {
            bound = true;
            ConfigFile config = PrefabManager.Plugin.Config;
            string section = Prefab.name;
            if (Configurable.HasFlag(Configurability.Recipe) && Crafting.Stations.Count > 0)
            {
                craftingStation = config.Bind(section, "Crafting Station", Crafting.Stations[0].table, "The station the item is crafted at");
                stationLevel = config.Bind(section, "Crafting Station Level", Crafting.Stations[0].level, "The level the station needs");
                craftingCosts = config.Bind(section, "Crafting Costs", RequiredItems.Costs(), "Item:amount, separated by commas");
                upgradingCosts = config.Bind(section, "Upgrading Costs", RequiredUpgradeItems.Costs(), "Item:amount per level, separated by commas");
                craftingStation.SettingChanged += (_, _) => MakeRecipes();
                stationLevel.SettingChanged += (_, _) => MakeRecipes();
                craftingCosts.SettingChanged += (_, _) => MakeRecipes();
                upgradingCosts.SettingChanged += (_, _) => MakeRecipes();
            }
            if (Configurable.HasFlag(Configurability.Stats))
            {
                ItemDrop.ItemData.SharedData shared = Prefab.GetComponent<ItemDrop>().m_itemData.m_shared;
                BindStat(config, section, "Weight", shared.m_weight, value => shared.m_weight = value);
                foreach (FieldInfo damage in typeof(HitData.DamageTypes).GetFields())
                {
                    string key = char.ToUpper(damage.Name[2]) + damage.Name.Substring(3) + " damage";
                    BindStat(config, section, key, (float)damage.GetValue(shared.m_damages), value => damage.SetValue(shared.m_damages, value));
                }
            }
        }

        private static void BindStat(ConfigFile config, string section, string key, float value, Action<float> write)
        {
            ConfigEntry<float> entry = config.Bind(section, key, value, key);
            write(entry.Value);
            entry.SettingChanged += (_, _) => write(entry.Value);
        }

        // One recipe per station, the first one's station, level and costs taken from the settings
        // where they are bound. A cost naming an item the game lacks is left out.
        private void MakeRecipes()
        {
            ObjectDB objectDB = ObjectDB.instance;
            ItemDrop itemDrop = Prefab.GetComponent<ItemDrop>();
            objectDB.m_recipes.RemoveAll(recipe => recipe.m_item == itemDrop);
            Dictionary<string, int> costs = ParseCosts(craftingCosts?.Value ?? RequiredItems.Costs());
            Dictionary<string, int> upgradeCosts = ParseCosts(upgradingCosts?.Value ?? RequiredUpgradeItems.Costs());
            Piece.Requirement[] resources = costs.Keys.Union(upgradeCosts.Keys)
                .Select(itemName => (itemName, resItem: objectDB.GetItemPrefab(itemName)?.GetComponent<ItemDrop>()))
                .Where(requirement => requirement.resItem != null)
                .Select(requirement => new Piece.Requirement
                {
                    m_resItem = requirement.resItem,
                    m_amount = costs.GetValueOrDefault(requirement.itemName),
                    m_amountPerLevel = upgradeCosts.GetValueOrDefault(requirement.itemName)
                }).ToArray();
            for (int i = 0; i < Crafting.Stations.Count; ++i)
            {
                CraftingTable table = i == 0 && craftingStation != null ? craftingStation.Value : Crafting.Stations[i].table;
                objectDB.m_recipes.Add(new Recipe
                {
                    m_item = itemDrop,
                    m_craftingStation = ZNetScene.instance.GetPrefab(StationPrefab(table))?.GetComponent<CraftingStation>(),
                    m_minStationLevel = i == 0 && stationLevel != null ? stationLevel.Value : Crafting.Stations[i].level,
                    m_resources = resources
                });
            }
        }

        private static Dictionary<string, int> ParseCosts(string costs)
        {
            Dictionary<string, int> parsed = new();
            foreach (string[] cost in costs.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(cost => cost.Split(':')))
            {
                parsed[cost[0].Trim()] = int.Parse(cost[1]);
            }
            return parsed;
        }

        private static string StationPrefab(CraftingTable table) => table switch
        {
            CraftingTable.Workbench => "piece_workbench",
            _ => "piece_artisanstation"
        };
    }
}
