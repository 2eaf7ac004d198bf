/*
 * Small builder types for piece settings, where each Set or Add call appends to or assigns a
 * public field that holds the configured values.
 */
using System.Collections.Generic;
using BepInEx.Configuration;
using JetBrains.Annotations;

namespace PieceManager
{
    [PublicAPI]
    public class ExtensionList
    {
        public readonly List<ExtensionConfig> ExtensionStations = new();

        /// <summary>
        /// Each call appends, so several calls register several extension stations;
        /// maxStationDistance defaults to 5.
        /// </summary>
        public void Set(CraftingTable table, int maxStationDistance = 5)
        {
            ExtensionStations.Add(new() { Table = table, maxStationDistance = maxStationDistance });
        }

        /// <summary>
        /// A name string marks the entry as CraftingTable.Custom and keeps the name in custom.
        /// </summary>
        public void Set(string customTable, int maxStationDistance = 5)
        {
            ExtensionStations.Add(new() { Table = CraftingTable.Custom, custom = customTable, maxStationDistance = maxStationDistance });
        }
    }

    [PublicAPI]
    public class CraftingStationList
    {
        public readonly List<CraftingStationConfig> Stations = new();

        public void Set(CraftingTable table)
        {
            Stations.Add(new() { Table = table });
        }

        public void Set(string customTable)
        {
            Stations.Add(new() { Table = CraftingTable.Custom, custom = customTable });
        }
    }
    
    
    [PublicAPI]
    public class RequiredResourcesList
    {
        public readonly List<Requirement> Requirements = new();
        
        /// <summary>
        /// Backed by a List, so adding the same item twice keeps two separate requirements.
        /// </summary>
        public void Add(string item, int amount, bool recover)
        {
            Requirements.Add(new Requirement { itemName = item, amount = amount, recover = recover});
        }
    }
    
    [PublicAPI]
    public class BuildingPieceCategory
    {
        public string custom = "";

        public BuildPieceCategory Category;
        
        /// <summary>
        /// Leaves custom as it was; only Set(string) assigns it.
        /// </summary>
        public void Set(BuildPieceCategory category)
        {
            Category = category;
        }

        public void Set(string customCategory)
        {
            Category = BuildPieceCategory.Custom;
            custom = customCategory;
        }
    }
    
    [PublicAPI]
    public class PieceTool
    {
        /// <summary>
        /// A HashSet, so adding a tool name that is already present has no effect.
        /// </summary>
        public readonly HashSet<string> Tools = new();

        public void Add(string tool)
        {
            Tools.Add(tool);
        }
    }
}
