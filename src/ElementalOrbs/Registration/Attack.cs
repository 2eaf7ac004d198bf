/*
 * Builds fifteen attack items from one asset bundle and keeps each in a static property so other
 * code can reach it. RegisterAll must run before any property is read, because every property
 * stays null until then. Each item is loaded by its prefab name from the bundle's "assets" folder,
 * and each is then marked Configurability.Stats. That flag limits the item's generated settings to
 * its stats. The code handles all fifteen items the same way; only the prefab name and the target
 * property change.
 */
using BepInEx;
using HarmonyLib;
using BepInEx.Configuration;
using ElementalOrbs.Utils;
using ItemManager;
using UnityEngine;

namespace ElementalOrbs.Registration
{
    public static class Attack
    {
        /// <summary>
        /// Set only inside RegisterAll. Calling RegisterAll again replaces the stored item with a
        /// new instance.
        /// </summary>
        public static ItemManager.Item FireAttack { get; private set; }
        public static ItemManager.Item WaterAttack { get; private set; }
        public static ItemManager.Item FrostAttack { get; private set; }
        public static ItemManager.Item ShockAttack { get; private set; }
        public static ItemManager.Item WindAttack { get; private set; }
        public static ItemManager.Item NatureAttack { get; private set; }
        public static ItemManager.Item ArcaneAttack { get; private set; }
        public static ItemManager.Item FairyAttack { get; private set; }
        public static ItemManager.Item HolyAttack { get; private set; }
        public static ItemManager.Item LightAttack { get; private set; }
        public static ItemManager.Item UniverseAttack { get; private set; }
        public static ItemManager.Item MistAttack { get; private set; }
        public static ItemManager.Item CrimsonAttack { get; private set; }
        public static ItemManager.Item DarkAttack { get; private set; }
        public static ItemManager.Item VoidAttack { get; private set; }

        /// <summary>
        /// The bundleName passed in is used for every item, so all fifteen prefabs must live in
        /// that one bundle. The order of the calls below carries no meaning, because no item
        /// depends on another.
        /// </summary>
        public static void RegisterAll(string bundleName)
        {
            // The second argument must match the prefab name inside the bundle exactly. The third
            // argument names the folder searched within it.
            FireAttack = new ItemManager.Item(bundleName, "eo_fire_attack", "assets");
            // The flag is set right after construction, before any other code can read the item.
            // Every other item in this method gets the same setting.
            FireAttack.Configurable = Configurability.Stats;
            WaterAttack = new ItemManager.Item(bundleName, "eo_water_attack", "assets");
            WaterAttack.Configurable = Configurability.Stats;
            FrostAttack = new ItemManager.Item(bundleName, "eo_frost_attack", "assets");
            FrostAttack.Configurable = Configurability.Stats;
            ShockAttack = new ItemManager.Item(bundleName, "eo_shock_attack", "assets");
            ShockAttack.Configurable = Configurability.Stats;
            WindAttack = new ItemManager.Item(bundleName, "eo_wind_attack", "assets");
            WindAttack.Configurable = Configurability.Stats;
            NatureAttack = new ItemManager.Item(bundleName, "eo_nature_attack", "assets");
            NatureAttack.Configurable = Configurability.Stats;
            ArcaneAttack = new ItemManager.Item(bundleName, "eo_arcane_attack", "assets");
            ArcaneAttack.Configurable = Configurability.Stats;
            FairyAttack = new ItemManager.Item(bundleName, "eo_fairy_attack", "assets");
            FairyAttack.Configurable = Configurability.Stats;
            HolyAttack = new ItemManager.Item(bundleName, "eo_holy_attack", "assets");
            HolyAttack.Configurable = Configurability.Stats;
            LightAttack = new ItemManager.Item(bundleName, "eo_light_attack", "assets");
            LightAttack.Configurable = Configurability.Stats;
            UniverseAttack = new ItemManager.Item(bundleName, "eo_universe_attack", "assets");
            UniverseAttack.Configurable = Configurability.Stats;
            MistAttack = new ItemManager.Item(bundleName, "eo_mist_attack", "assets");
            MistAttack.Configurable = Configurability.Stats;
            CrimsonAttack = new ItemManager.Item(bundleName, "eo_crimson_attack", "assets");
            CrimsonAttack.Configurable = Configurability.Stats;
            DarkAttack = new ItemManager.Item(bundleName, "eo_dark_attack", "assets");
            DarkAttack.Configurable = Configurability.Stats;
            VoidAttack = new ItemManager.Item(bundleName, "eo_void_attack", "assets");
            VoidAttack.Configurable = Configurability.Stats;
        }
    }
}
