/*
 * Checks build pieces made through PieceManager: the thirty orb pieces on the plugin's hammer,
 * their names, stations and costs, and how a cost setting changes a piece. A second test registers
 * a tool, a station and two pieces from a test bundle given as JSON text, then restarts the game
 * to check the categories, stations, station extension and settings that result. Costs writes each
 * resource as name:amount:recover, so one string compares them all.
 */
using System.IO;
using System.Linq;
using System.Text;
using BepInEx.Configuration;
using PieceManager;
using UnityEngine;
using Xunit;

namespace ElementalOrbs.Tests
{
    public class PieceTests
    {
        /// <summary>
        /// A tool's build pieces live in the PieceTable on its item's shared data.
        /// </summary>
        private static PieceTable TableOf(string tool) =>
            ObjectDB.instance.GetItemPrefab(tool).GetComponent<ItemDrop>().m_itemData.m_shared.m_buildPieces;

        private static string Costs(Piece piece) =>
            string.Join(",", piece.m_resources.Select(resource => $"{resource.m_resItem.gameObject.name}:{resource.m_amount}:{resource.m_recover}"));

        [Fact]
        public void ThirtyPiecesAreOnTheHammerUnderLowAndHigh()
        {
            _ = Game.Player;
            PieceTable hammer = TableOf("eo_hammer");

            Assert.Equal(30, hammer.m_pieces.Count);
            // m_categories and m_categoryLabels are parallel lists, so a piece's label is found at
            // the index of its category.
            var labels = hammer.m_pieces.GroupBy(piece => hammer.m_categoryLabels[hammer.m_categories.IndexOf(piece.GetComponent<Piece>().m_category)]);
            // Fifteen pieces are labelled Low and fifteen High, and the Low group comes first.
            Assert.Equal(new[] { ("Low", 15), ("High", 15) }, labels.Select(label => (label.Key, label.Count())));
            Piece fireLow = Game.Prefab("eo_fire_low").GetComponent<Piece>();
            Assert.Equal("Fire Orb Low Intensity", Localization.instance.Localize(fireLow.m_name));
            Assert.Equal("piece_artisanstation", fireLow.m_craftingStation.gameObject.name);
            Assert.Equal("Crystal:1:True,Thunderstone:1:True", Costs(fireLow));

            // Bind on an existing key returns the plugin's entry, whose default cost text uses the
            // same name:amount:recover form.
            ConfigEntry<string> costs = Game.Config.Bind("eo_void_high", "Crafting Costs", "");
            Assert.Equal("Crystal:1:True,Thunderstone:1:True", costs.Value);
            // The change reaches the prefab's Piece at once; the default is restored after the
            // check so other tests see the usual costs.
            costs.Value = "Crystal:4:False";
            Assert.Equal("Crystal:4:False", Costs(Game.Prefab("eo_void_high").GetComponent<Piece>()));
            costs.Value = "Crystal:1:True,Thunderstone:1:True";
        }

        [Fact]
        public void ListedAndCustomCategoriesStationsAndTools()
        {
            _ = Game.Player;
            // The bundle is given as JSON: a tool with an empty build table, a crafting station
            // and two pieces, each listing its components.
            const string bundle = "{\"name\": \"test_bundle\", \"assets\": {\"test_tool\": {\"ItemDrop\": {\"m_itemData\": {\"m_shared\": {\"m_buildPieces\": {}}}}}, " +
                "\"test_station\": {\"CraftingStation\": {}}, \"test_listed\": {\"Piece\": {}}, \"test_custom\": {\"Piece\": {}}}}";
            AssetBundle.LoadFromStream(new MemoryStream(Encoding.UTF8.GetBytes(bundle)));
            _ = new ItemManager.Item("test_bundle", "test_tool");
            PiecePrefabManager.RegisterPrefab("test_bundle", "test_station");
            BuildPiece listed = new("test_bundle", "test_listed");
            listed.Category.Set(BuildPieceCategory.Furniture);
            listed.Crafting.Set(CraftingTable.ArtisanTable);
            listed.Tool.Add("test_tool");
            // The tool is added twice, yet the table below holds the piece once, so repeated tools
            // are ignored.
            listed.Tool.Add("test_tool");
            // NoConfig stops the piece's settings from being bound, which is why Bind below
            // returns its own default "unbound".
            listed.SpecialProperties = new SpecialProperties { NoConfig = true };
            BuildPiece custom = new("test_bundle", "test_custom");
            // A category name that is not a built-in one gets a new value past
            // Piece.PieceCategory.Max, labelled Orbs.
            custom.Category.Set("Orbs");
            custom.Crafting.Set("test_station");
            // Makes the piece an extension of the artisan table, placeable within 10 units.
            custom.Extension.Set(CraftingTable.ArtisanTable, 10);
            custom.Tool.Add("test_tool");
            // Registrations take effect when ZNetScene and ObjectDB start, so the restart must
            // come after every setup call and before anything is read.
            Game.Restart();

            PieceTable table = TableOf("test_tool");
            Piece listedPiece = listed.Prefab.GetComponent<Piece>();
            Piece customPiece = custom.Prefab.GetComponent<Piece>();
            Assert.Equal(new[] { listed.Prefab, custom.Prefab }, table.m_pieces);
            Assert.Equal(Piece.PieceCategory.Furniture, listedPiece.m_category);
            Assert.True(customPiece.m_category > Piece.PieceCategory.Max);
            Assert.Equal(new[] { Piece.PieceCategory.Furniture, customPiece.m_category }, table.m_categories);
            Assert.Equal(new[] { "Furniture", "Orbs" }, table.m_categoryLabels);
            Assert.Equal("piece_artisanstation", listedPiece.m_craftingStation.gameObject.name);
            Assert.Equal("test_station", customPiece.m_craftingStation.gameObject.name);
            StationExtension extension = custom.Prefab.GetComponent<StationExtension>();
            Assert.Equal("piece_artisanstation", extension.m_craftingStation.gameObject.name);
            Assert.Equal(10f, extension.m_maxStationDistance);
            // A custom station name is stored under Custom Crafting Station, apart from the
            // built-in station key.
            Assert.Equal("test_station", Game.Config.Bind("test_custom", "Custom Crafting Station", "").Value);
            Assert.Equal("unbound", Game.Config.Bind("test_listed", "Crafting Station", "unbound").Value);
        }
    }
}
