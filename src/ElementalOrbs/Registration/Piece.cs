/*
 * Creates thirty build pieces through PieceManager, one low-intensity and one high-intensity piece
 * for each of fifteen elements, and keeps each piece in a static property. RegisterAll first
 * switches on the library's piece configuration, then runs the low helper and then the high
 * helper, both reading prefabs from the same asset bundle. Each piece gets the same setup: an
 * English name, the same two material requirements, a build-menu category of Low or High, the
 * eo_hammer tool, the artisan table as its station, and a new SpecialProperties object with
 * NoConfig false. The properties are written only by the two private helpers and are null until
 * those helpers run.
 */
using System;
using UnityEngine;
using PieceManager;

namespace ElementalOrbs.Registration
{
    /// <summary>
    ///     Buildpieces registration and handling class using the PieceManager library
    /// </summary>
    public static class Piece
    {

        // Low-intensity pieces
        public static PieceManager.BuildPiece FireLow { get; private set; }
        /// <summary>
        /// Like FireLow above, this property and the Low properties after it are set only by
        /// RegisterLowIntensityOrbs and hold null before it runs.
        /// </summary>
        public static PieceManager.BuildPiece WaterLow { get; private set; }
        public static PieceManager.BuildPiece FrostLow { get; private set; }
        public static PieceManager.BuildPiece ShockLow { get; private set; }
        public static PieceManager.BuildPiece WindLow { get; private set; }
        public static PieceManager.BuildPiece NatureLow { get; private set; }
        public static PieceManager.BuildPiece ArcaneLow { get; private set; }
        public static PieceManager.BuildPiece FairyLow { get; private set; }
        public static PieceManager.BuildPiece HolyLow { get; private set; }
        public static PieceManager.BuildPiece LightLow { get; private set; }
        public static PieceManager.BuildPiece UniverseLow { get; private set; }
        public static PieceManager.BuildPiece MistLow { get; private set; }
        public static PieceManager.BuildPiece DarkLow { get; private set; }
        public static PieceManager.BuildPiece CrimsonLow { get; private set; }
        public static PieceManager.BuildPiece VoidLow { get; private set; }

        // High-intensity pieces
        public static PieceManager.BuildPiece FireHigh { get; private set; }
        /// <summary>
        /// WaterHigh through VoidHigh are written only by RegisterHighIntensityOrbs, one per
        /// element, in the same order as the Low list.
        /// </summary>
        public static PieceManager.BuildPiece WaterHigh { get; private set; }
        public static PieceManager.BuildPiece FrostHigh { get; private set; }
        public static PieceManager.BuildPiece ShockHigh { get; private set; }
        public static PieceManager.BuildPiece WindHigh { get; private set; }
        public static PieceManager.BuildPiece NatureHigh { get; private set; }
        public static PieceManager.BuildPiece ArcaneHigh { get; private set; }
        public static PieceManager.BuildPiece FairyHigh { get; private set; }
        public static PieceManager.BuildPiece HolyHigh { get; private set; }
        public static PieceManager.BuildPiece LightHigh { get; private set; }
        public static PieceManager.BuildPiece UniverseHigh { get; private set; }
        public static PieceManager.BuildPiece MistHigh { get; private set; }
        public static PieceManager.BuildPiece DarkHigh { get; private set; }
        public static PieceManager.BuildPiece CrimsonHigh { get; private set; }
        public static PieceManager.BuildPiece VoidHigh { get; private set; }


        /// <summary>
        ///     Registers custom pieces and adds them to the game.
        /// </summary>
        public static void RegisterAll(string bundleName)
        {
            // ConfigurationEnabled is a static switch on the BuildPiece type rather than a
            // per-piece setting. That is why it is set once here, ahead of both helpers, instead
            // of in each piece block.
            PieceManager.BuildPiece.ConfigurationEnabled = true;

            // Neither helper reads the other's properties, so this order only fixes the order in
            // which the thirty pieces are created.
            RegisterLowIntensityOrbs(bundleName);
            RegisterHighIntensityOrbs(bundleName);
        }

        /// <summary>
        /// Creates the fifteen Low pieces. The blocks differ only in prefab name, English name and
        /// the property they fill.
        /// </summary>
        private static void RegisterLowIntensityOrbs(string bundleName)
        {
            // Prefab names follow the eo_<element>_low pattern and must exist in the bundle named
            // by bundleName.
            FireLow = new PieceManager.BuildPiece(bundleName, "eo_fire_low");
            FireLow.Name.English("Fire Orb Low Intensity");
            FireLow.Description.English("");
            // Each piece needs one Crystal and one Thunderstone, each passed with the flag true.
            // All thirty pieces in this file use these same two entries.
            FireLow.RequiredItems.Add("Crystal", 1, true);
            FireLow.RequiredItems.Add("Thunderstone", 1, true);
            // Every piece in this method uses the category string Low, which groups them apart
            // from the High pieces.
            FireLow.Category.Set("Low");
            // eo_hammer is the item prefab that Item.RegisterHammer creates. The two strings must
            // stay equal for this piece to stay tied to that hammer.
            FireLow.Tool.Add("eo_hammer");
            // The piece requires the artisan table, the same station the orb items use.
            FireLow.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            // NoConfig is false, so this piece is not held out of the configuration that
            // RegisterAll switched on.
            FireLow.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // Same setup as FireLow. Each block creates its own BuildPiece, so editing one block's
            // requirements leaves the others unchanged.
            WaterLow = new PieceManager.BuildPiece(bundleName, "eo_water_low");
            WaterLow.Name.English("Water Orb Low Intensity");
            WaterLow.Description.English("");
            WaterLow.RequiredItems.Add("Crystal", 1, true);
            WaterLow.RequiredItems.Add("Thunderstone", 1, true);
            WaterLow.Category.Set("Low");
            WaterLow.Tool.Add("eo_hammer");
            WaterLow.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            WaterLow.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // Building the first three Low pieces (fire, water, frost) takes 3 Crystal and 3
            // Thunderstone, one of each per piece.
            FrostLow = new PieceManager.BuildPiece(bundleName, "eo_frost_low");
            FrostLow.Name.English("Frost Orb Low Intensity");
            FrostLow.Description.English("");
            FrostLow.RequiredItems.Add("Crystal", 1, true);
            FrostLow.RequiredItems.Add("Thunderstone", 1, true);
            FrostLow.Category.Set("Low");
            FrostLow.Tool.Add("eo_hammer");
            FrostLow.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            FrostLow.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // Only the English display name is set here. The prefab name eo_shock_low, not the
            // display text, identifies this piece's prefab.
            ShockLow = new PieceManager.BuildPiece(bundleName, "eo_shock_low");
            ShockLow.Name.English("Schock Orb Low Intensity");
            ShockLow.Description.English("");
            ShockLow.RequiredItems.Add("Crystal", 1, true);
            ShockLow.RequiredItems.Add("Thunderstone", 1, true);
            ShockLow.Category.Set("Low");
            ShockLow.Tool.Add("eo_hammer");
            ShockLow.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            ShockLow.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // Wind comes before Nature here, while Item.RegisterOrbs creates Nature first; no code
            // shown depends on either order.
            WindLow = new PieceManager.BuildPiece(bundleName, "eo_wind_low");
            WindLow.Name.English("Wind Orb Low Intensity");
            WindLow.Description.English("");
            WindLow.RequiredItems.Add("Crystal", 1, true);
            WindLow.RequiredItems.Add("Thunderstone", 1, true);
            WindLow.Category.Set("Low");
            WindLow.Tool.Add("eo_hammer");
            WindLow.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            WindLow.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // Like every Low piece, this one is placed with the eo_hammer tool and requires the
            // artisan table.
            NatureLow = new PieceManager.BuildPiece(bundleName, "eo_nature_low");
            NatureLow.Name.English("Nature Orb Low Intensity");
            NatureLow.Description.English("");
            NatureLow.RequiredItems.Add("Crystal", 1, true);
            NatureLow.RequiredItems.Add("Thunderstone", 1, true);
            NatureLow.Category.Set("Low");
            NatureLow.Tool.Add("eo_hammer");
            NatureLow.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            NatureLow.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // The Arcane Orb item recipe uses the same material pair, but this piece's
            // requirements are a separate list set here.
            ArcaneLow = new PieceManager.BuildPiece(bundleName, "eo_arcane_low");
            ArcaneLow.Name.English("Arcane Orb Low Intensity");
            ArcaneLow.Description.English("");
            ArcaneLow.RequiredItems.Add("Crystal", 1, true);
            ArcaneLow.RequiredItems.Add("Thunderstone", 1, true);
            ArcaneLow.Category.Set("Low");
            ArcaneLow.Tool.Add("eo_hammer");
            ArcaneLow.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            ArcaneLow.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // The category string Low must be spelled the same in every block; a different string
            // would put the piece in a separate category.
            FairyLow = new PieceManager.BuildPiece(bundleName, "eo_fairy_low");
            FairyLow.Name.English("Fairy Orb Low Intensity");
            FairyLow.Description.English("");
            FairyLow.RequiredItems.Add("Crystal", 1, true);
            FairyLow.RequiredItems.Add("Thunderstone", 1, true);
            FairyLow.Category.Set("Low");
            FairyLow.Tool.Add("eo_hammer");
            FairyLow.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            FairyLow.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // A new SpecialProperties object is assigned, so only NoConfig gets an explicit value
            // and its other fields keep their defaults.
            HolyLow = new PieceManager.BuildPiece(bundleName, "eo_holy_low");
            HolyLow.Name.English("Holy Orb Low Intensity");
            HolyLow.Description.English("");
            HolyLow.RequiredItems.Add("Crystal", 1, true);
            HolyLow.RequiredItems.Add("Thunderstone", 1, true);
            HolyLow.Category.Set("Low");
            HolyLow.Tool.Add("eo_hammer");
            HolyLow.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            HolyLow.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // This is the tenth Low piece. One of each piece built so far costs 10 Crystal and 10
            // Thunderstone.
            LightLow = new PieceManager.BuildPiece(bundleName, "eo_light_low");
            LightLow.Name.English("Light Orb Low Intensity");
            LightLow.Description.English("");
            LightLow.RequiredItems.Add("Crystal", 1, true);
            LightLow.RequiredItems.Add("Thunderstone", 1, true);
            LightLow.Category.Set("Low");
            LightLow.Tool.Add("eo_hammer");
            LightLow.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            LightLow.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // UniverseLow is written only here, so reading it before RegisterAll runs yields null.
            UniverseLow = new PieceManager.BuildPiece(bundleName, "eo_universe_low");
            UniverseLow.Name.English("Universe Orb Low Intensity");
            UniverseLow.Description.English("");
            UniverseLow.RequiredItems.Add("Crystal", 1, true);
            UniverseLow.RequiredItems.Add("Thunderstone", 1, true);
            UniverseLow.Category.Set("Low");
            UniverseLow.Tool.Add("eo_hammer");
            UniverseLow.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            UniverseLow.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // Every requirement amount in this file is 1, so a cost change has to be made block by
            // block.
            MistLow = new PieceManager.BuildPiece(bundleName, "eo_mist_low");
            MistLow.Name.English("Mist Orb Low Intensity");
            MistLow.Description.English("");
            MistLow.RequiredItems.Add("Crystal", 1, true);
            MistLow.RequiredItems.Add("Thunderstone", 1, true);
            MistLow.Category.Set("Low");
            MistLow.Tool.Add("eo_hammer");
            MistLow.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            MistLow.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // Dark uses the same station, tool and category as the rest; only its names and the
            // stored property differ.
            DarkLow = new PieceManager.BuildPiece(bundleName, "eo_dark_low");
            DarkLow.Name.English("Dark Orb low Intensity");
            DarkLow.Description.English("");
            DarkLow.RequiredItems.Add("Crystal", 1, true);
            DarkLow.RequiredItems.Add("Thunderstone", 1, true);
            DarkLow.Category.Set("Low");
            DarkLow.Tool.Add("eo_hammer");
            DarkLow.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            DarkLow.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // Crimson and Void are the last two elements, matching the order of the property list
            // above.
            CrimsonLow = new PieceManager.BuildPiece(bundleName, "eo_crimson_low");
            CrimsonLow.Name.English("Crimson Orb Low Intensity");
            CrimsonLow.Description.English("");
            CrimsonLow.RequiredItems.Add("Crystal", 1, true);
            CrimsonLow.RequiredItems.Add("Thunderstone", 1, true);
            CrimsonLow.Category.Set("Low");
            CrimsonLow.Tool.Add("eo_hammer");
            CrimsonLow.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            CrimsonLow.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // This is the last Low piece. One of each of the fifteen Low pieces costs 15 Crystal
            // and 15 Thunderstone.
            VoidLow = new PieceManager.BuildPiece(bundleName, "eo_void_low");
            VoidLow.Name.English("Void Orb Low Intensity");
            VoidLow.Description.English("");
            VoidLow.RequiredItems.Add("Crystal", 1, true);
            VoidLow.RequiredItems.Add("Thunderstone", 1, true);
            VoidLow.Category.Set("Low");
            VoidLow.Tool.Add("eo_hammer");
            VoidLow.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            VoidLow.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };
        }

        /// <summary>
        /// Mirrors RegisterLowIntensityOrbs with _high prefab names and the High category. An
        /// element added to one method has no counterpart in the other until a block is added there
        /// too.
        /// </summary>
        private static void RegisterHighIntensityOrbs(string bundleName)
        {
            // This is the first High piece. Its recipe, tool and station match FireLow, so the two
            // intensities differ only in prefab name, display name and category.
            FireHigh = new PieceManager.BuildPiece(bundleName, "eo_fire_high");
            FireHigh.Name.English("Fire Orb High Intensity");
            FireHigh.Description.English("");
            FireHigh.RequiredItems.Add("Crystal", 1, true);
            FireHigh.RequiredItems.Add("Thunderstone", 1, true);
            // High puts these fifteen pieces in their own build-menu category, separate from the
            // Low pieces.
            FireHigh.Category.Set("High");
            FireHigh.Tool.Add("eo_hammer");
            FireHigh.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            FireHigh.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // eo_water_high pairs with eo_water_low by name only; the two pieces share no object,
            // only values copied from block to block.
            WaterHigh = new PieceManager.BuildPiece(bundleName, "eo_water_high");
            WaterHigh.Name.English("Water Orb High Intensity");
            WaterHigh.Description.English("");
            WaterHigh.RequiredItems.Add("Crystal", 1, true);
            WaterHigh.RequiredItems.Add("Thunderstone", 1, true);
            WaterHigh.Category.Set("High");
            WaterHigh.Tool.Add("eo_hammer");
            WaterHigh.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            WaterHigh.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // A Low and a High piece of one element together cost 2 Crystal and 2 Thunderstone.
            FrostHigh = new PieceManager.BuildPiece(bundleName, "eo_frost_high");
            FrostHigh.Name.English("Frost Orb High Intensity");
            FrostHigh.Description.English("");
            FrostHigh.RequiredItems.Add("Crystal", 1, true);
            FrostHigh.RequiredItems.Add("Thunderstone", 1, true);
            FrostHigh.Category.Set("High");
            FrostHigh.Tool.Add("eo_hammer");
            FrostHigh.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            FrostHigh.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // As in the Low method, the display name and the prefab name are set separately here.
            ShockHigh = new PieceManager.BuildPiece(bundleName, "eo_shock_high");
            ShockHigh.Name.English("Schock Orb High Intensity");
            ShockHigh.Description.English("");
            ShockHigh.RequiredItems.Add("Crystal", 1, true);
            ShockHigh.RequiredItems.Add("Thunderstone", 1, true);
            ShockHigh.Category.Set("High");
            ShockHigh.Tool.Add("eo_hammer");
            ShockHigh.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            ShockHigh.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // Wind again comes before Nature, so the High order matches the Low order above.
            WindHigh = new PieceManager.BuildPiece(bundleName, "eo_wind_high");
            WindHigh.Name.English("Wind Orb High Intensity");
            WindHigh.Description.English("");
            WindHigh.RequiredItems.Add("Crystal", 1, true);
            WindHigh.RequiredItems.Add("Thunderstone", 1, true);
            WindHigh.Category.Set("High");
            WindHigh.Tool.Add("eo_hammer");
            WindHigh.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            WindHigh.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // This piece uses the same eo_hammer tool as the Low pieces, so one hammer places both
            // intensities.
            NatureHigh = new PieceManager.BuildPiece(bundleName, "eo_nature_high");
            NatureHigh.Name.English("Nature Orb High Intensity");
            NatureHigh.Description.English("");
            NatureHigh.RequiredItems.Add("Crystal", 1, true);
            NatureHigh.RequiredItems.Add("Thunderstone", 1, true);
            NatureHigh.Category.Set("High");
            NatureHigh.Tool.Add("eo_hammer");
            NatureHigh.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            NatureHigh.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // Crafting.Set here takes only the table, while the orb items' Crafting.Add also
            // passes a level of 1.
            ArcaneHigh = new PieceManager.BuildPiece(bundleName, "eo_arcane_high");
            ArcaneHigh.Name.English("Arcane Orb High Intensity");
            ArcaneHigh.Description.English("");
            ArcaneHigh.RequiredItems.Add("Crystal", 1, true);
            ArcaneHigh.RequiredItems.Add("Thunderstone", 1, true);
            ArcaneHigh.Category.Set("High");
            ArcaneHigh.Tool.Add("eo_hammer");
            ArcaneHigh.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            ArcaneHigh.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // The trailing true on each requirement is the same value used in every block of both
            // methods.
            FairyHigh = new PieceManager.BuildPiece(bundleName, "eo_fairy_high");
            FairyHigh.Name.English("Fairy Orb High Intensity");
            FairyHigh.Description.English("");
            FairyHigh.RequiredItems.Add("Crystal", 1, true);
            FairyHigh.RequiredItems.Add("Thunderstone", 1, true);
            FairyHigh.Category.Set("High");
            FairyHigh.Tool.Add("eo_hammer");
            FairyHigh.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            FairyHigh.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // Holy is the ninth element in both helpers. Keeping the two methods in the same order
            // lets them be compared block by block.
            HolyHigh = new PieceManager.BuildPiece(bundleName, "eo_holy_high");
            HolyHigh.Name.English("Holy Orb High Intensity");
            HolyHigh.Description.English("");
            HolyHigh.RequiredItems.Add("Crystal", 1, true);
            HolyHigh.RequiredItems.Add("Thunderstone", 1, true);
            HolyHigh.Category.Set("High");
            HolyHigh.Tool.Add("eo_hammer");
            HolyHigh.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            HolyHigh.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // Ten High pieces in, the High set alone has cost 10 Crystal and 10 Thunderstone.
            LightHigh = new PieceManager.BuildPiece(bundleName, "eo_light_high");
            LightHigh.Name.English("Light Orb High Intensity");
            LightHigh.Description.English("");
            LightHigh.RequiredItems.Add("Crystal", 1, true);
            LightHigh.RequiredItems.Add("Thunderstone", 1, true);
            LightHigh.Category.Set("High");
            LightHigh.Tool.Add("eo_hammer");
            LightHigh.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            LightHigh.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // Read UniverseHigh only after RegisterAll; it stays null until
            // RegisterHighIntensityOrbs runs.
            UniverseHigh = new PieceManager.BuildPiece(bundleName, "eo_universe_high");
            UniverseHigh.Name.English("Universe Orb High Intensity");
            UniverseHigh.Description.English("");
            UniverseHigh.RequiredItems.Add("Crystal", 1, true);
            UniverseHigh.RequiredItems.Add("Thunderstone", 1, true);
            UniverseHigh.Category.Set("High");
            UniverseHigh.Tool.Add("eo_hammer");
            UniverseHigh.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            UniverseHigh.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // Each piece gets a fresh SpecialProperties object, so no two pieces share one
            // instance.
            MistHigh = new PieceManager.BuildPiece(bundleName, "eo_mist_high");
            MistHigh.Name.English("Mist Orb High Intensity");
            MistHigh.Description.English("");
            MistHigh.RequiredItems.Add("Crystal", 1, true);
            MistHigh.RequiredItems.Add("Thunderstone", 1, true);
            MistHigh.Category.Set("High");
            MistHigh.Tool.Add("eo_hammer");
            MistHigh.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            MistHigh.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // Dark's High block matches every other High block except for its names and the stored
            // property.
            DarkHigh = new PieceManager.BuildPiece(bundleName, "eo_dark_high");
            DarkHigh.Name.English("Dark Orb high Intensity");
            DarkHigh.Description.English("");
            DarkHigh.RequiredItems.Add("Crystal", 1, true);
            DarkHigh.RequiredItems.Add("Thunderstone", 1, true);
            DarkHigh.Category.Set("High");
            DarkHigh.Tool.Add("eo_hammer");
            DarkHigh.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            DarkHigh.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // The Crimson and Void blocks complete the fifteen High pieces. An element added to
            // the property lists needs a block in each helper.
            CrimsonHigh = new PieceManager.BuildPiece(bundleName, "eo_crimson_high");
            CrimsonHigh.Name.English("Crimson Orb High Intensity");
            CrimsonHigh.Description.English("");
            CrimsonHigh.RequiredItems.Add("Crystal", 1, true);
            CrimsonHigh.RequiredItems.Add("Thunderstone", 1, true);
            CrimsonHigh.Category.Set("High");
            CrimsonHigh.Tool.Add("eo_hammer");
            CrimsonHigh.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            CrimsonHigh.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };

            // This is the last High piece. One of each of the thirty Low and High pieces costs 30
            // Crystal and 30 Thunderstone.
            VoidHigh = new PieceManager.BuildPiece(bundleName, "eo_void_high");
            VoidHigh.Name.English("Void Orb High Intensity");
            VoidHigh.Description.English("");
            VoidHigh.RequiredItems.Add("Crystal", 1, true);
            VoidHigh.RequiredItems.Add("Thunderstone", 1, true);
            VoidHigh.Category.Set("High");
            VoidHigh.Tool.Add("eo_hammer");
            VoidHigh.Crafting.Set(PieceManager.CraftingTable.ArtisanTable);
            VoidHigh.SpecialProperties = new SpecialProperties
            {
                NoConfig = false
            };
        }
    }
}
