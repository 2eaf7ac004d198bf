// Stand-in for the game's items, recipes, build pieces and crafting stations.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Has only eight damage fields: m_damage, m_chop and m_pickaxe, which the game's
/// HitData.DamageTypes also holds, are missing, so the Stats settings bind fewer damage keys than
/// they would in the game.
/// </summary>
public class ItemDrop : MonoBehaviour
{
    public ItemData m_itemData = new();

    public class ItemData
    {
        public SharedData m_shared = new();

        public class SharedData
        {
            public string m_name = "";
            public string m_description = "";
            public float m_weight = 1f;
            public HitData.DamageTypes m_damages = new();
            public PieceTable m_buildPieces;
        }
    }
}

public class HitData
{
    public class DamageTypes
    {
        public float m_blunt;
        public float m_slash;
        public float m_pierce;
        public float m_fire;
        public float m_frost;
        public float m_lightning;
        public float m_poison;
        public float m_spirit;
    }
}

public class Recipe
{
    public ItemDrop m_item;
    public CraftingStation m_craftingStation;
    public int m_minStationLevel;
    public Piece.Requirement[] m_resources;
}

public class Piece : MonoBehaviour
{
    public enum PieceCategory
    {
        Misc,
        Crafting,
        Building,
        Furniture,
        Max
    }

    public string m_name = "";
    public string m_description = "";
    public PieceCategory m_category;
    public CraftingStation m_craftingStation;
    public Requirement[] m_resources = new Requirement[0];

    public class Requirement
    {
        public ItemDrop m_resItem;
        public int m_amount = 1;
        public int m_amountPerLevel = 1;
        public bool m_recover = true;
    }
}

// The pieces a build tool offers, grouped by category; each category shows under its label.
public class PieceTable : MonoBehaviour
{
    public List<GameObject> m_pieces = new();
    public List<Piece.PieceCategory> m_categories = new();
    public List<string> m_categoryLabels = new();
}

public class CraftingStation : MonoBehaviour
{
}

public class StationExtension : MonoBehaviour
{
    public CraftingStation m_craftingStation;
    public float m_maxStationDistance = 5f;
}
