/*
 * Checks that the plugin registers its items with ObjectDB and ZNetScene: recipes with their
 * station and costs, English names from localization, attack items whose stats are config entries,
 * and the effect prefabs. Each test first touches Game.Player, so the single start shared by the
 * whole run has already happened. All tests share one game and one config file, so a test that
 * changes a setting sets it back before it finishes. Costs turns a recipe's resources into one
 * text of name:amount:amountPerLevel pairs, so a single comparison checks every resource.
 */
using System.Linq;
using BepInEx.Configuration;
using UnityEngine;
using Xunit;

namespace ElementalOrbs.Tests
{
    public class ItemTests
    {
        /// <summary>
        /// Fifteen element names, which build the prefab names eo_{element}_orb and
        /// eo_{element}_attack.
        /// </summary>
        private static readonly string[] elements = { "fire", "water", "frost", "shock", "wind", "nature", "arcane", "fairy", "holy", "light", "universe", "mist", "dark", "crimson", "void" };

        /// <summary>
        /// Assert.Single fails both when no recipe makes the item and when more than one does, so
        /// registering an item twice is caught.
        /// </summary>
        private static Recipe RecipeOf(string item) =>
            Assert.Single(ObjectDB.instance.m_recipes, recipe => recipe.m_item.gameObject.name == item);

        /// <summary>
        /// For example, "Wood:3:3" means 3 Wood to craft and 3 more per upgrade level.
        /// </summary>
        private static string Costs(Recipe recipe) =>
            string.Join(",", recipe.m_resources.Select(resource => $"{resource.m_resItem.gameObject.name}:{resource.m_amount}:{resource.m_amountPerLevel}"));

        [Fact]
        public void ItemsHaveTheirRecipesAndEnglishNames()
        {
            // Reading the player forces the one-time start that registers everything checked
            // below.
            _ = Game.Player;

            Recipe hammer = RecipeOf("eo_hammer");
            Assert.Equal("piece_workbench", hammer.m_craftingStation.gameObject.name);
            Assert.Equal(1, hammer.m_minStationLevel);
            Assert.Equal("Wood:3:3,Stone:2:2", Costs(hammer));
            // The treat's per-level amounts are 0, unlike the hammer's, which equal its base
            // amounts.
            Recipe treat = RecipeOf("eo_wisp_treat");
            Assert.Equal("piece_workbench", treat.m_craftingStation.gameObject.name);
            Assert.Equal("Raspberry:50:0,Blueberries:50:0", Costs(treat));
            foreach (string element in elements)
            {
                Recipe orb = RecipeOf($"eo_{element}_orb");
                // Assert.Same checks that the recipe points at the very prefab ZNetScene holds.
                Assert.Same(Game.Prefab($"eo_{element}_orb"), orb.m_item.gameObject);
                Assert.Equal("piece_artisanstation", orb.m_craftingStation.gameObject.name);
                Assert.Equal(1, orb.m_minStationLevel);
                Assert.Equal("Crystal:1:0,Thunderstone:1:0", Costs(orb));
            }

            ItemDrop.ItemData.SharedData fireOrb = ObjectDB.instance.GetItemPrefab("eo_fire_orb").GetComponent<ItemDrop>().m_itemData.m_shared;
            Assert.Equal("Fire Orb", Localization.instance.Localize(fireOrb.m_name));
            Assert.Equal("A fire orb", Localization.instance.Localize(fireOrb.m_description));
            // Description tokens take the form $item_eo_{element}_orb_description.
            Assert.Equal("An arcane orb", Localization.instance.Localize("$item_eo_arcane_orb_description"));
            Assert.Equal("ElementalOrbs Hammer", Localization.instance.Localize("$item_eo_hammer"));
        }

        [Fact]
        public void TheHammersRecipeFollowsItsSettings()
        {
            // Bind on a section and key the plugin already bound returns the existing entry, so
            // the default "" is ignored and costs.Value shows the plugin's value, which leaves out
            // the per-level amounts.
            ConfigEntry<string> costs = Game.Config.Bind("eo_hammer", "Crafting Costs", "");
            ConfigEntry<ItemManager.CraftingTable> station = Game.Config.Bind("eo_hammer", "Crafting Station", ItemManager.CraftingTable.Workbench);
            Assert.Equal("Wood:3,Stone:2", costs.Value);

            // The recipe is read while the changed settings are in effect. The defaults are then
            // restored before any assertion runs, so a failing assertion cannot leave other tests
            // with these settings.
            costs.Value = "Wood:5,Unobtainium:1";
            station.Value = ItemManager.CraftingTable.ArtisanTable;
            Recipe hammer = RecipeOf("eo_hammer");
            costs.Value = "Wood:3,Stone:2";
            station.Value = ItemManager.CraftingTable.Workbench;

            Assert.Equal("piece_artisanstation", hammer.m_craftingStation.gameObject.name);
            // Trace: "Wood:5" sets Wood to 5 and keeps its per-level 3; Stone is not listed, so
            // its amount becomes 0 but its per-level 2 stays; Unobtainium names no item and does
            // not appear.
            Assert.Equal("Wood:5:3,Stone:0:2", Costs(hammer));
            // The earlier hammer object still holds the changed values while a fresh lookup gives
            // the defaults, so each settings change puts a new Recipe into ObjectDB instead of
            // editing the old one.
            Assert.Equal("Wood:3:3,Stone:2:2", Costs(RecipeOf("eo_hammer")));
        }

        [Fact]
        public void AttackItemsAreRegisteredWithTheirStatsAsSettings()
        {
            _ = Game.Player;
            foreach (string element in elements)
            {
                GameObject attack = Game.Prefab($"eo_{element}_attack");
                Assert.Same(attack, ObjectDB.instance.GetItemPrefab($"eo_{element}_attack"));
                // Each attack item has a Weight setting in a section named after its prefab;
                // passing 0 as the default shows the value 1 comes from the plugin.
                Assert.Equal(1f, Game.Config.Bind(attack.name, "Weight", 0f).Value);
            }

            ConfigEntry<float> fire = Game.Config.Bind("eo_fire_attack", "Fire damage", -1f);
            // Fire damage starts at 0. Setting it reaches the prefab's shared damage immediately,
            // without a restart.
            Assert.Equal(0f, fire.Value);
            fire.Value = 30f;
            Assert.Equal(30f, ObjectDB.instance.GetItemPrefab("eo_fire_attack").GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_fire);
        }

        [Fact]
        public void EffectPrefabsAreRegisteredWithZNetScene()
        {
            _ = Game.Player;
            // Every static property of Registration.Effect is read, and null ones are dropped, so
            // the count covers only effects that are set.
            GameObject[] effects = typeof(Registration.Effect).GetProperties()
                .Select(property => (GameObject)property.GetValue(null)).Where(effect => effect != null).ToArray();

            Assert.Equal(34, effects.Length);
            Assert.All(effects, effect => Assert.Same(effect, Game.Prefab(effect.name)));
            Assert.Equal("eo_wisp_projectile", Registration.Effect.WispProjectile.name);
        }
    }
}
