/*
 * Lets a plug-in declare build pieces kept in an asset bundle and has the game take them up as it
 * starts. PiecePrefabManager loads each prefab through ItemManager's bundle loader and, in a
 * Harmony postfix on ZNetScene.Awake, adds it to that scene's prefab list. BuildPiece keeps each
 * piece it makes and, in a postfix on ObjectDB.Awake, binds the piece's settings once and then
 * applies it. Static constructors install these patches, so a piece must be created before
 * ZNetScene and ObjectDB wake. Each change to a bound setting applies the piece again against
 * ObjectDB.instance.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BepInEx;
using BepInEx.Bootstrap;
using BepInEx.Configuration;
using HarmonyLib;
using JetBrains.Annotations;
using UnityEngine;

namespace PieceManager
{
    [PublicAPI]
    public enum CraftingTable
    {
        /// <summary>
        /// FindStation reads this attribute's name as the station prefab, so every value but Custom
        /// needs one. Custom takes its prefab name from the config's custom string instead.
        /// </summary>
        [InternalName("piece_artisanstation")] ArtisanTable,
        Custom
    }

    [PublicAPI]
    public enum BuildPieceCategory
    {
        /// <summary>
        /// Apply casts these values straight to Piece.PieceCategory, so Misc through Furniture must
        /// keep the game's numbering. Custom is never cast; it gets a number past
        /// Piece.PieceCategory.Max.
        /// </summary>
        Misc,
        Crafting,
        Building,
        Furniture,
        Custom
    }

    [PublicAPI]
    public class ExtensionConfig
    {
        public CraftingTable Table;
        /// <summary>
        /// Copied onto the prefab's StationExtension; only the first ExtensionConfig of a piece is
        /// used.
        /// </summary>
        public float maxStationDistance;
        public string custom;
    }

    [PublicAPI]
    public class CraftingStationConfig
    {
        public CraftingTable Table;
        /// <summary>
        /// Read only when Table is Custom, as the name of the station's prefab in ZNetScene.
        /// </summary>
        public string custom;
    }

    [PublicAPI]
    public class Requirement
    {
        /// <summary>
        /// Saved in settings as name:amount:recover, joined by commas, so a name must contain
        /// neither ',' nor ':'.
        /// </summary>
        public string itemName = "";
        public int amount = 1;
        public bool recover;
    }

    [PublicAPI]
    public struct SpecialProperties
    {
        public bool NoConfig;
    }

    [PublicAPI]
    public class LocalizeKey
    {
        private readonly string key;

        public LocalizeKey(string token)
        {
            // Every leading '$' is dropped, so a piece named "$piece_x" registers its English text
            // under "piece_x".
            key = token.TrimStart('$');
        }

        public void English(string text)
        {
            Localization.instance.AddWord(key, text);
        }
    }

    [PublicAPI]
    public static class PiecePrefabManager
    {
        private static readonly List<GameObject> piecePrefabs = new();

        static PiecePrefabManager()
        {
            Harmony harmony = new("PieceManager");
            harmony.Patch(AccessTools.Method(typeof(ZNetScene), "Awake"), postfix: new HarmonyMethod(typeof(PiecePrefabManager), nameof(Patch_ZNetSceneAwake)));
        }

        /// <summary>
        /// Loads the prefab from the plug-in's bundle, the one ItemManager loads under that name; it
        /// is registered with ZNetScene when the game starts.
        /// </summary>
        public static GameObject RegisterPrefab(string assetBundleFileName, string prefabName, string folderName = "assets")
        {
            GameObject prefab = ItemManager.PrefabManager.RegisterAssetBundle(assetBundleFileName, folderName).LoadAsset<GameObject>(prefabName);
            piecePrefabs.Add(prefab);
            return prefab;
        }

        private static void Patch_ZNetSceneAwake(ZNetScene __instance)
        {
            __instance.m_prefabs.AddRange(piecePrefabs);
        }
    }

    [PublicAPI]
    public class BuildPiece
    {
        private static readonly List<BuildPiece> registeredPieces = new();
        // Custom categories get numbers past the game's own, one per label, shared by all tables.
        private static readonly Dictionary<string, Piece.PieceCategory> customCategories = new();

        /// <summary>
        /// With this on, each piece whose SpecialProperties leave NoConfig false gets its crafting
        /// station and costs as settings, bound when the game first starts.
        /// </summary>
        public static bool ConfigurationEnabled = true;

        public readonly GameObject Prefab;
        public readonly LocalizeKey Name;
        public readonly LocalizeKey Description;
        /// <summary>
        /// Filled in after construction. BindConfigs reads these once, on the first ObjectDB.Awake,
        /// and Apply reads them on every apply.
        /// </summary>
        public readonly RequiredResourcesList RequiredItems = new();
        public readonly BuildingPieceCategory Category = new();
        public readonly PieceTool Tool = new();
        public readonly CraftingStationList Crafting = new();
        public readonly ExtensionList Extension = new();
        public SpecialProperties SpecialProperties;

        /// <summary>
        /// Set on the first ObjectDB.Awake even when no setting is bound, so later wakes apply
        /// again without binding.
        /// </summary>
        private bool bound;
        private ConfigEntry<CraftingTable> craftingStation;
        private ConfigEntry<string> customCraftingStation;
        private ConfigEntry<string> craftingCosts;

        static BuildPiece()
        {
            Harmony harmony = new("PieceManager");
            harmony.Patch(AccessTools.Method(typeof(ObjectDB), "Awake"), postfix: new HarmonyMethod(typeof(BuildPiece), nameof(Patch_ObjectDBAwake)));
        }

        public BuildPiece(string assetBundleFileName, string prefabName, string folderName = "assets")
        {
            // The prefab must carry a Piece, whose name and description tokens become Name and
            // Description.
            Prefab = PiecePrefabManager.RegisterPrefab(assetBundleFileName, prefabName, folderName);
            Piece piece = Prefab.GetComponent<Piece>();
            Name = new LocalizeKey(piece.m_name);
            Description = new LocalizeKey(piece.m_description);
            registeredPieces.Add(this);
        }

        private static void Patch_ObjectDBAwake(ObjectDB __instance)
        {
            foreach (BuildPiece buildPiece in registeredPieces)
            {
                if (!buildPiece.bound)
                {
                    buildPiece.BindConfigs();
                }
                buildPiece.Apply(__instance);
            }
        }

        private void BindConfigs()
        {
            // Set before the early return, so ConfigurationEnabled and NoConfig are checked only
            // once; turning either on later binds nothing for this piece.
            bound = true;
            if (!ConfigurationEnabled || SpecialProperties.NoConfig) return;
            // The settings go to whichever BaseUnityPlugin GetComponent finds first on BepInEx's
            // manager object, under a section named after the prefab.
            ConfigFile config = Chainloader.ManagerObject.GetComponent<BaseUnityPlugin>().Config;
            string section = Prefab.name;
            if (Crafting.Stations.Count > 0)
            {
                // Defaults come from the first declared station; a value already in the file wins
                // over them.
                craftingStation = config.Bind(section, "Crafting Station", Crafting.Stations[0].Table, "The station the piece is built near");
                customCraftingStation = config.Bind(section, "Custom Crafting Station", Crafting.Stations[0].custom ?? "", "The station's prefab, when the station is Custom");
                craftingStation.SettingChanged += (_, _) => Apply(ObjectDB.instance);
                customCraftingStation.SettingChanged += (_, _) => Apply(ObjectDB.instance);
            }
            // For Wood 10 recoverable and Stone 5 not, the default is
            // "Wood:10:True,Stone:5:False". bool.Parse reads True and true alike.
            string costs = string.Join(",", RequiredItems.Requirements.Select(requirement => $"{requirement.itemName}:{requirement.amount}:{requirement.recover}"));
            craftingCosts = config.Bind(section, "Crafting Costs", costs, "Item:amount:recover, separated by commas");
            craftingCosts.SettingChanged += (_, _) => Apply(ObjectDB.instance);
        }

        // Makes the piece from its properties, or from its settings where they are bound, and puts
        // it on the piece table of each tool. A cost naming an item the game lacks is left out.
        private void Apply(ObjectDB objectDB)
        {
            Piece piece = Prefab.GetComponent<Piece>();
            // A cost with fewer than three parts, or with an amount that is not a number, throws
            // once the sequence is enumerated below. Empty entries from doubled commas are
            // skipped.
            IEnumerable<Requirement> requirements = craftingCosts == null ? RequiredItems.Requirements : craftingCosts.Value
                .Split(',', System.StringSplitOptions.RemoveEmptyEntries)
                .Select(cost => cost.Split(':'))
                .Select(cost => new Requirement { itemName = cost[0].Trim(), amount = int.Parse(cost[1]), recover = bool.Parse(cost[2]) });
            // m_resources is replaced whole, so applying again after a change adds no duplicates.
            piece.m_resources = requirements
                .Select(requirement => (requirement, resItem: objectDB.GetItemPrefab(requirement.itemName)?.GetComponent<ItemDrop>()))
                .Where(resource => resource.resItem != null)
                .Select(resource => new Piece.Requirement { m_resItem = resource.resItem, m_amount = resource.requirement.amount, m_recover = resource.requirement.recover })
                .ToArray();

            // With no declared station and no setting, the piece needs no station. An unknown
            // custom prefab also leaves m_craftingStation null.
            CraftingStationConfig station = craftingStation == null ? Crafting.Stations.FirstOrDefault() : new CraftingStationConfig { Table = craftingStation.Value, custom = customCraftingStation.Value };
            piece.m_craftingStation = station == null ? null : FindStation(station.Table, station.custom);

            if (Extension.ExtensionStations.Count > 0)
            {
                ExtensionConfig extension = Extension.ExtensionStations[0];
                StationExtension stationExtension = Prefab.GetComponent<StationExtension>() ?? Prefab.AddComponent<StationExtension>();
                stationExtension.m_craftingStation = FindStation(extension.Table, extension.custom);
                stationExtension.m_maxStationDistance = extension.maxStationDistance;
            }

            string label = Category.Category == BuildPieceCategory.Custom ? Category.custom : Category.Category.ToString();
            if (Category.Category != BuildPieceCategory.Custom)
            {
                piece.m_category = (Piece.PieceCategory)Category.Category;
            }
            else if (!customCategories.TryGetValue(label, out piece.m_category))
            {
                // The first new label gets Max + 1, the next Max + 2, and so on; the same label on
                // other pieces reuses its number.
                piece.m_category = customCategories[label] = Piece.PieceCategory.Max + 1 + customCategories.Count;
            }

            foreach (string tool in Tool.Tools)
            {
                // Tools are item prefab names; one missing from ObjectDB is skipped.
                PieceTable table = objectDB.GetItemPrefab(tool)?.GetComponent<ItemDrop>().m_itemData.m_shared.m_buildPieces;
                if (table == null) continue;
                if (!table.m_pieces.Contains(Prefab))
                {
                    table.m_pieces.Add(Prefab);
                }
                if (!table.m_categories.Contains(piece.m_category))
                {
                    // Category and label are added together so the two lists stay index-aligned; a
                    // category already on the table keeps its first label.
                    table.m_categories.Add(piece.m_category);
                    table.m_categoryLabels.Add(label);
                }
            }
        }

        private static CraftingStation FindStation(CraftingTable table, string custom)
        {
            string stationName = table == CraftingTable.Custom ? custom : typeof(CraftingTable).GetField(table.ToString()).GetCustomAttribute<InternalName>().internalName;
            // Null when ZNetScene has no prefab of that name or the prefab has no CraftingStation;
            // ZNetScene.instance must already exist.
            return ZNetScene.instance.GetPrefab(stationName)?.GetComponent<CraftingStation>();
        }
    }
}
