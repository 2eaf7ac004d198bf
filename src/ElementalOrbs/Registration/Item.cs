/*
 * Creates the mod's craftable items through the ItemManager library and keeps each created
 * ItemManager.Item in a static property so other code can reach it. RegisterAll is the entry
 * point: it passes one asset bundle name to three helpers, which build the hammer, the wisp treat
 * and fifteen orbs in that order. Each item is identified by its prefab name within that bundle.
 * Every item gets an English name and description, a crafting station with a level, and a list of
 * required materials. The properties are written only by those helpers, so each one stays null
 * until its helper has run.
 */
using ItemManager;
using UnityEngine;

namespace ElementalOrbs.Registration
{
    /// <summary>
    ///     Item registration and handling class using the ItemManager library
    /// </summary>
    public static class Item
    {

        /// <summary>
        /// Each property has a private setter, so only the Register methods below assign it. Before
        /// they run it holds null, and calling a helper a second time replaces the stored item with
        /// a newly constructed one.
        /// </summary>
        public static ItemManager.Item ElementalOrbsHammer { get; private set; }
        public static ItemManager.Item WispTreat { get; private set; }
        public static ItemManager.Item FireOrb { get; private set; }
        public static ItemManager.Item WaterOrb { get; private set; }
        public static ItemManager.Item FrostOrb { get; private set; }
        public static ItemManager.Item ShockOrb { get; private set; }
        public static ItemManager.Item NatureOrb { get; private set; }
        public static ItemManager.Item WindOrb { get; private set; }
        public static ItemManager.Item ArcaneOrb { get; private set; }
        public static ItemManager.Item FairyOrb { get; private set; }
        public static ItemManager.Item HolyOrb { get; private set; }
        public static ItemManager.Item LightOrb { get; private set; }
        public static ItemManager.Item UniverseOrb { get; private set; }
        public static ItemManager.Item MistOrb { get; private set; }
        public static ItemManager.Item DarkOrb { get; private set; }
        public static ItemManager.Item CrimsonOrb { get; private set; }
        public static ItemManager.Item VoidOrb { get; private set; }


        /// <summary>
        ///     Registers custom items and adds them to the game.
        /// </summary>
        public static void RegisterAll(string bundleName)
        {
            // None of the three helpers reads another's results, so this order only decides which
            // properties are filled first. Each helper can also be called on its own with the same
            // bundle name.
            RegisterHammer(bundleName);
            RegisterConsumables(bundleName);
            RegisterOrbs(bundleName);
        }

        /// <summary>
        ///     Used to register the hammer for making ElementalOrbs buildpieces
        /// </summary>
        public static void RegisterHammer(string bundleName)
        {
            // eo_hammer is also the tool name that every build piece in Piece passes to Tool.Add.
            // These strings must stay equal for the pieces to stay tied to this item.
            ElementalOrbsHammer = new ItemManager.Item(bundleName, "eo_hammer");
            ElementalOrbsHammer.Name.English("ElementalOrbs Hammer");
            ElementalOrbsHammer.Description.English("Buildhammer for ElementalOrbs");

            // Level 1 is the lowest station level, so any workbench is enough to craft the hammer.
            ElementalOrbsHammer.Crafting.Add(CraftingTable.Workbench, 1);

            // The first craft costs 3 Wood and 2 Stone.
            ElementalOrbsHammer.RequiredItems.Add("Wood", 3);
            ElementalOrbsHammer.RequiredItems.Add("Stone", 2);

            // Upgrades use their own requirement list, separate from the crafting list above, even
            // though it holds the same 3 Wood and 2 Stone.
            ElementalOrbsHammer.RequiredUpgradeItems.Add("Wood", 3);
            ElementalOrbsHammer.RequiredUpgradeItems.Add("Stone", 2);
            // Only the hammer sets Configurable here; the treat and the orbs keep whatever
            // configurability ItemManager gives by default.
            ElementalOrbsHammer.Configurable = Configurability.Recipe;
        }

        /// <summary>
        /// Registers the single consumable. Unlike the hammer, it has no upgrade requirements and
        /// no Configurable setting.
        /// </summary>
        public static void RegisterConsumables(string bundleName)
        {
            WispTreat = new ItemManager.Item(bundleName, "eo_wisp_treat");
            WispTreat.Name.English("Wisp Treat");
            WispTreat.Description.English("Only a magical creature can eat this. Death upon consumption for non-magical creatures.");
            WispTreat.Crafting.Add(CraftingTable.Workbench, 1);
            // One treat takes 100 berries in total, 50 Raspberry plus 50 Blueberries, both given
            // by item prefab name.
            WispTreat.RequiredItems.Add("Raspberry", 50);
            WispTreat.RequiredItems.Add("Blueberries", 50);
        }

        /// <summary>
        /// Registers fifteen orbs, each with one identical recipe. The blocks differ only in prefab
        /// name, display name, description and the property they fill.
        /// </summary>
        public static void RegisterOrbs(string bundleName)
        {
            // All fifteen orb prefabs follow the eo_<element>_orb pattern, and each name must
            // exist in the bundle named by bundleName.
            FireOrb = new ItemManager.Item(bundleName, "eo_fire_orb");
            FireOrb.Name.English("Fire Orb");
            FireOrb.Description.English("A fire orb");
            // Orbs are crafted at the artisan table at level 1, not at the workbench used by the
            // hammer and the treat.
            FireOrb.Crafting.Add(CraftingTable.ArtisanTable, 1);
            // One orb costs 1 Crystal and 1 Thunderstone, so crafting one orb of every element
            // costs 15 Crystal and 15 Thunderstone.
            FireOrb.RequiredItems.Add("Crystal", 1);
            FireOrb.RequiredItems.Add("Thunderstone", 1);

            // Same recipe as Fire Orb. Each block builds its own requirement list, so changing one
            // orb's cost leaves the others unchanged.
            WaterOrb = new ItemManager.Item(bundleName, "eo_water_orb");
            WaterOrb.Name.English("Water Orb");
            WaterOrb.Description.English("A water orb");
            WaterOrb.Crafting.Add(CraftingTable.ArtisanTable, 1);
            WaterOrb.RequiredItems.Add("Crystal", 1);
            WaterOrb.RequiredItems.Add("Thunderstone", 1);

            FrostOrb = new ItemManager.Item(bundleName, "eo_frost_orb");
            FrostOrb.Name.English("Frost Orb");
            FrostOrb.Description.English("A frost orb");
            FrostOrb.Crafting.Add(CraftingTable.ArtisanTable, 1);
            FrostOrb.RequiredItems.Add("Crystal", 1);
            FrostOrb.RequiredItems.Add("Thunderstone", 1);

            ShockOrb = new ItemManager.Item(bundleName, "eo_shock_orb");
            ShockOrb.Name.English("Shock Orb");
            ShockOrb.Description.English("A shock orb");
            ShockOrb.Crafting.Add(CraftingTable.ArtisanTable, 1);
            ShockOrb.RequiredItems.Add("Crystal", 1);
            ShockOrb.RequiredItems.Add("Thunderstone", 1);

            // Nature is registered before Wind here, while Piece creates the Wind pieces first; no
            // code shown depends on either order.
            NatureOrb = new ItemManager.Item(bundleName, "eo_nature_orb");
            NatureOrb.Name.English("Nature Orb");
            NatureOrb.Description.English("A nature orb");
            NatureOrb.Crafting.Add(CraftingTable.ArtisanTable, 1);
            NatureOrb.RequiredItems.Add("Crystal", 1);
            NatureOrb.RequiredItems.Add("Thunderstone", 1);

            WindOrb = new ItemManager.Item(bundleName, "eo_wind_orb");
            WindOrb.Name.English("Wind Orb");
            WindOrb.Description.English("A wind orb");
            WindOrb.Crafting.Add(CraftingTable.ArtisanTable, 1);
            WindOrb.RequiredItems.Add("Crystal", 1);
            WindOrb.RequiredItems.Add("Thunderstone", 1);

            ArcaneOrb = new ItemManager.Item(bundleName, "eo_arcane_orb");
            ArcaneOrb.Name.English("Arcane Orb");
            ArcaneOrb.Description.English("An arcane orb");
            ArcaneOrb.Crafting.Add(CraftingTable.ArtisanTable, 1);
            ArcaneOrb.RequiredItems.Add("Crystal", 1);
            ArcaneOrb.RequiredItems.Add("Thunderstone", 1);

            FairyOrb = new ItemManager.Item(bundleName, "eo_fairy_orb");
            FairyOrb.Name.English("Fairy Orb");
            FairyOrb.Description.English("A fairy orb");
            FairyOrb.Crafting.Add(CraftingTable.ArtisanTable, 1);
            FairyOrb.RequiredItems.Add("Crystal", 1);
            FairyOrb.RequiredItems.Add("Thunderstone", 1);

            HolyOrb = new ItemManager.Item(bundleName, "eo_holy_orb");
            HolyOrb.Name.English("Holy Orb");
            HolyOrb.Description.English("A holy orb");
            HolyOrb.Crafting.Add(CraftingTable.ArtisanTable, 1);
            HolyOrb.RequiredItems.Add("Crystal", 1);
            HolyOrb.RequiredItems.Add("Thunderstone", 1);

            LightOrb = new ItemManager.Item(bundleName, "eo_light_orb");
            LightOrb.Name.English("Light Orb");
            LightOrb.Description.English("A light orb");
            LightOrb.Crafting.Add(CraftingTable.ArtisanTable, 1);
            LightOrb.RequiredItems.Add("Crystal", 1);
            LightOrb.RequiredItems.Add("Thunderstone", 1);

            // UniverseOrb, like every orb property, is null until RegisterOrbs or RegisterAll has
            // run.
            UniverseOrb = new ItemManager.Item(bundleName, "eo_universe_orb");
            UniverseOrb.Name.English("Universe Orb");
            UniverseOrb.Description.English("A universe orb");
            UniverseOrb.Crafting.Add(CraftingTable.ArtisanTable, 1);
            UniverseOrb.RequiredItems.Add("Crystal", 1);
            UniverseOrb.RequiredItems.Add("Thunderstone", 1);

            MistOrb = new ItemManager.Item(bundleName, "eo_mist_orb");
            MistOrb.Name.English("Mist Orb");
            MistOrb.Description.English("A mist orb");
            MistOrb.Crafting.Add(CraftingTable.ArtisanTable, 1);
            MistOrb.RequiredItems.Add("Crystal", 1);
            MistOrb.RequiredItems.Add("Thunderstone", 1);

            DarkOrb = new ItemManager.Item(bundleName, "eo_dark_orb");
            DarkOrb.Name.English("Dark Orb");
            DarkOrb.Description.English("A dark orb");
            DarkOrb.Crafting.Add(CraftingTable.ArtisanTable, 1);
            DarkOrb.RequiredItems.Add("Crystal", 1);
            DarkOrb.RequiredItems.Add("Thunderstone", 1);

            CrimsonOrb = new ItemManager.Item(bundleName, "eo_crimson_orb");
            CrimsonOrb.Name.English("Crimson Orb");
            CrimsonOrb.Description.English("A crimson orb");
            CrimsonOrb.Crafting.Add(CraftingTable.ArtisanTable, 1);
            CrimsonOrb.RequiredItems.Add("Crystal", 1);
            CrimsonOrb.RequiredItems.Add("Thunderstone", 1);

            // This is the last orb. A new element needs a property above and a block here with its
            // own eo_ prefab name.
            VoidOrb = new ItemManager.Item(bundleName, "eo_void_orb");
            VoidOrb.Name.English("Void Orb");
            VoidOrb.Description.English("A void orb");
            VoidOrb.Crafting.Add(CraftingTable.ArtisanTable, 1);
            VoidOrb.RequiredItems.Add("Crystal", 1);
            VoidOrb.RequiredItems.Add("Thunderstone", 1);
        }
    }
}
