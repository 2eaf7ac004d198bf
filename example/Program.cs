/*
 * Runs the plug-in outside the game and prints what it registered. Start adds the plug-in to
 * BepInEx's manager object before it creates ZNetScene, ObjectDB and AudioMan, so the
 * registrations and the Awake patches they install are in place when those objects are made.
 * ZNetScene comes before ObjectDB because applying build pieces looks stations up in
 * ZNetScene.instance. Main then prints the counts, every ZNetScene prefab that has a Humanoid, and
 * the drops of one spawned creature for each faction argument.
 */
using System;
using System.Linq;
using BepInEx.Bootstrap;
using ElementalOrbs;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Plays BepInEx and the game: loads the plug-in, starts the game, then spawns one creature of
    /// each faction named on the command line and prints what was registered and what each drops.
    /// </summary>
    public static class Program
    {
        public static Player Start()
        {
            Chainloader.ManagerObject.AddComponent<ElementalOrbsPlugin>();
            new GameObject("_ZNetScene").AddComponent<ZNetScene>();
            new GameObject("_ObjectDB").AddComponent<ObjectDB>();
            new GameObject("_AudioMan").AddComponent<AudioMan>();
            return Player.m_localPlayer = new GameObject("Player").AddComponent<Player>();
        }

        public static GameObject Spawn(Character.Faction faction)
        {
            GameObject prefab = new(faction + "Creature");
            prefab.AddComponent<Humanoid>().m_faction = faction;
            prefab.AddComponent<CharacterDrop>();
            return UnityEngine.Object.Instantiate(prefab);
        }

        public static void Main(string[] args)
        {
            Start();
            // Assumes the plug-in registered an item named eo_hammer that carries an ItemDrop with
            // a piece table.
            PieceTable hammer = ObjectDB.instance.GetItemPrefab("eo_hammer").GetComponent<ItemDrop>().m_itemData.m_shared.m_buildPieces;
            System.Console.WriteLine($"{ObjectDB.instance.m_items.Count} items, {ObjectDB.instance.m_recipes.Count} recipes, {ZNetScene.instance.m_prefabs.Count} prefabs, {hammer.m_pieces.Count} pieces on the hammer");
            foreach (Humanoid wisp in ZNetScene.instance.m_prefabs.Select(prefab => prefab.GetComponent<Humanoid>()).Where(wisp => wisp != null))
            {
                System.Console.WriteLine($"{wisp.gameObject.name}: {Localization.instance.Localize(wisp.m_name)}, health {wisp.m_health}, fly speed {wisp.m_flyFastSpeed}");
            }
            foreach (string faction in args)
            {
                // Enum.Parse matches names case-sensitively and throws ArgumentException on an
                // unknown faction, which stops the remaining arguments. Each call to Spawn builds
                // a new prefab as well as its copy.
                foreach (CharacterDrop.Drop drop in Spawn(Enum.Parse<Character.Faction>(faction)).GetComponent<CharacterDrop>().m_drops)
                {
                    System.Console.WriteLine($"{faction} drops {drop.m_prefab.name} {drop.m_amountMin}-{drop.m_amountMax} at chance {drop.m_chance}, multiplier {drop.m_levelMultiplier}, one per player {drop.m_onePerPlayer}");
                }
            }
        }
    }
}
