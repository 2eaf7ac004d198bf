// Stand-in for the game's world: ZNetScene (every prefab by name), ObjectDB (items and recipes),
// the natural spawn list, and the game's own prefabs that this mod names, as blank prefabs.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;

public class ZNetScene : MonoBehaviour
{
    public static ZNetScene instance;
    public List<GameObject> m_prefabs = new();

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Awake()
    {
        instance = this;
        m_prefabs.AddRange(GamePrefabs.Items);
        m_prefabs.AddRange(GamePrefabs.Stations);
    }

    /// <summary>
    /// Searches m_prefabs by name on each call, so a prefab removed from the list after Awake is no
    /// longer found; the game looks names up in a table filled during Awake.
    /// </summary>
    public GameObject GetPrefab(string name) => m_prefabs.Find(prefab => prefab.name == name);
}

public class ObjectDB : MonoBehaviour
{
    public static ObjectDB instance;
    public List<GameObject> m_items = new();
    public List<Recipe> m_recipes = new();

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Awake()
    {
        instance = this;
        m_items.AddRange(GamePrefabs.Items);
    }

    /// <summary>
    /// Also a linear search of the list by name, where the game's ObjectDB uses a hash table.
    /// </summary>
    public GameObject GetItemPrefab(string name) => m_items.Find(item => item.name == name);
}

public class SpawnSystem : MonoBehaviour
{
    // The creatures that spawn in the world on their own.
    public static readonly List<SpawnData> m_spawners = new();

    public class SpawnData
    {
        public string m_name;
        public GameObject m_prefab;
        public Heightmap.Biome m_biome;
        public Heightmap.BiomeArea m_biomeArea;
        public int m_maxSpawned;
        public float m_spawnInterval;
        public float m_spawnChance;
        public string m_requiredGlobalKey;
        public List<string> m_requiredEnvironments = new();
        public int m_groupSizeMin;
        public int m_groupSizeMax;
        public bool m_spawnAtNight;
        public bool m_spawnAtDay;
        public float m_minAltitude;
        public float m_maxAltitude;
        public bool m_inForest;
        public bool m_outsideForest;
        public float m_minOceanDepth;
        public float m_maxOceanDepth;
        public bool m_huntPlayer;
        public float m_groundOffset;
        public int m_maxLevel;
    }
}

internal static class GamePrefabs
{
    internal static readonly GameObject[] Items = new[] { "Wood", "Stone", "Raspberry", "Blueberries", "Crystal", "Thunderstone", "Honey" }.Select(Blank<ItemDrop>).ToArray();
    internal static readonly GameObject[] Stations = { Blank<CraftingStation>("piece_workbench"), Blank<CraftingStation>("piece_artisanstation") };

    private static GameObject Blank<T>(string name) where T : Component
    {
        GameObject prefab = new(name) { isAsset = true };
        prefab.AddComponent<T>();
        return prefab;
    }
}
