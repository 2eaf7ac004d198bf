/*
 * Wires each wisp creature's health and fast-flight speed to synced settings. Each SetUp method
 * first asks Functions.GetLocalized for the creature's current-language name and passes it to
 * Config.SyncConfig as the setting group. It stores the returned entries in that wisp's static
 * fields on Config. It then writes their values onto the prefab's Humanoid component and
 * subscribes handlers that copy later changes onto the same prefab. The fifteen methods differ
 * only in which Config fields they fill. The nature wisp passes its descriptions as
 * ConfigDescription objects rather than plain strings.
 */
using System;
using BepInEx.Configuration;
using ElementalOrbs.Registration;
using CreatureManager;
using static ElementalOrbs.Registration.Config;

namespace ElementalOrbs.Utils
{
    /// <summary>
    /// Every method takes a creature whose Prefab carries a Humanoid component. Without one,
    /// GetComponent returns null and the assignments throw.
    /// </summary>
    public static class ConfigGeneration
    {
        /// <summary>
        /// Default health is 10 and default fly speed is 12.0. These defaults apply only when no
        /// stored value exists yet.
        /// </summary>
        internal static void SetUpFireWisp(CreatureManager.Creature creature)
        {
            // The localization must already be loaded here, or the key would be built from an
            // untranslated name.
            string localized = Functions.GetLocalized(creature);
            // The entry must be stored before the lines below read its Value and hook its event.
            Config.CreatureHealthFireWisp = Config.SyncConfig(localized, "Health", 10, "Health");
            Config.CreatureFlySpeedFireWisp = Config.SyncConfig(localized, "Fly speed", 12.0f, "Fly speed");
            // The current value is applied once right away, since SettingChanged fires only on
            // later changes and a saved value would otherwise not reach the prefab.
            creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthFireWisp.Value;
            // The speed setting feeds m_flyFastSpeed alone; no other flight speed field on the
            // Humanoid is touched.
            creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedFireWisp.Value;
            // The lambda captures this creature, so later changes always reach this prefab. In
            // Unity, editing a prefab field does not alter creatures already spawned from it, so
            // only new spawns see the change.
            Config.CreatureHealthFireWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthFireWisp.Value; };
            // Each call subscribes fresh handlers to the entry stored on this call.
            Config.CreatureFlySpeedFireWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedFireWisp.Value; };
        }
        /// <summary>
        /// Same steps as the fire wisp, filling the water wisp's Config fields with health 10 and
        /// speed 12.0 as defaults.
        /// </summary>
        internal static void SetUpWaterWisp(CreatureManager.Creature creature)
        {
            string localized = Functions.GetLocalized(creature);
            Config.CreatureHealthWaterWisp = Config.SyncConfig(localized, "Health", 10, "Health");
            Config.CreatureFlySpeedWaterWisp = Config.SyncConfig(localized, "Fly speed", 12.0f, "Fly speed");
            // Applied immediately for the reason given in the fire wisp method.
            creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthWaterWisp.Value;
            creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedWaterWisp.Value;
            // The handler re-reads the Config field on each change, so it sees the entry's current
            // Value.
            Config.CreatureHealthWaterWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthWaterWisp.Value; };
            Config.CreatureFlySpeedWaterWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedWaterWisp.Value; };
        }
        /// <summary>
        /// Same steps as the fire wisp, for the frost wisp's fields.
        /// </summary>
        internal static void SetUpFrostWisp(CreatureManager.Creature creature)
        {
            string localized = Functions.GetLocalized(creature);
            Config.CreatureHealthFrostWisp = Config.SyncConfig(localized, "Health", 10, "Health");
            Config.CreatureFlySpeedFrostWisp = Config.SyncConfig(localized, "Fly speed", 12.0f, "Fly speed");
            // Each prefab value is read and written separately, so changing health leaves speed
            // untouched.
            creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthFrostWisp.Value;
            creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedFrostWisp.Value;
            Config.CreatureHealthFrostWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthFrostWisp.Value; };
            Config.CreatureFlySpeedFrostWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedFrostWisp.Value; };
        }
        /// <summary>
        /// Same steps as the fire wisp, for the shock wisp's fields.
        /// </summary>
        internal static void SetUpShockWisp(CreatureManager.Creature creature)
        {
            string localized = Functions.GetLocalized(creature);
            Config.CreatureHealthShockWisp = Config.SyncConfig(localized, "Health", 10, "Health");
            Config.CreatureFlySpeedShockWisp = Config.SyncConfig(localized, "Fly speed", 12.0f, "Fly speed");
            // The Humanoid is looked up again on each write rather than cached.
            creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthShockWisp.Value;
            creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedShockWisp.Value;
            Config.CreatureHealthShockWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthShockWisp.Value; };
            Config.CreatureFlySpeedShockWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedShockWisp.Value; };
        }
        /// <summary>
        /// Same steps as the fire wisp, for the wind wisp's fields.
        /// </summary>
        internal static void SetUpWindWisp(CreatureManager.Creature creature)
        {
            string localized = Functions.GetLocalized(creature);
            Config.CreatureHealthWindWisp = Config.SyncConfig(localized, "Health", 10, "Health");
            Config.CreatureFlySpeedWindWisp = Config.SyncConfig(localized, "Fly speed", 12.0f, "Fly speed");
            // The settings win over whatever health the prefab shipped with.
            creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthWindWisp.Value;
            creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedWindWisp.Value;
            Config.CreatureHealthWindWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthWindWisp.Value; };
            Config.CreatureFlySpeedWindWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedWindWisp.Value; };
        }
        /// <summary>
        /// Same steps as the others. The only difference is that the descriptions are wrapped in
        /// ConfigDescription before they reach SyncConfig.
        /// </summary>
        internal static void SetUpNatureWisp(CreatureManager.Creature creature)
        {
            string localized = Functions.GetLocalized(creature);
            // The ConfigDescription wrapper picks a different SyncConfig overload from the
            // plain-string calls in the other methods.
            Config.CreatureHealthNatureWisp = Config.SyncConfig(localized, "Health", 10, new ConfigDescription("Health"));
            Config.CreatureFlySpeedNatureWisp = Config.SyncConfig(localized, "Fly speed", 12.0f, new ConfigDescription("Fly speed"));
            creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthNatureWisp.Value;
            creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedNatureWisp.Value;
            Config.CreatureHealthNatureWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthNatureWisp.Value; };
            Config.CreatureFlySpeedNatureWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedNatureWisp.Value; };
        }
        /// <summary>
        /// Same steps as the fire wisp, for the arcane wisp's fields.
        /// </summary>
        internal static void SetUpArcaneWisp(CreatureManager.Creature creature)
        {
            string localized = Functions.GetLocalized(creature);
            Config.CreatureHealthArcaneWisp = Config.SyncConfig(localized, "Health", 10, "Health");
            Config.CreatureFlySpeedArcaneWisp = Config.SyncConfig(localized, "Fly speed", 12.0f, "Fly speed");
            // As in each method, the initial write comes only after both entries are stored.
            creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthArcaneWisp.Value;
            creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedArcaneWisp.Value;
            Config.CreatureHealthArcaneWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthArcaneWisp.Value; };
            Config.CreatureFlySpeedArcaneWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedArcaneWisp.Value; };
        }
        /// <summary>
        /// Same steps as the fire wisp, for the fairy wisp's fields.
        /// </summary>
        internal static void SetUpFairyWisp(CreatureManager.Creature creature)
        {
            string localized = Functions.GetLocalized(creature);
            Config.CreatureHealthFairyWisp = Config.SyncConfig(localized, "Health", 10, "Health");
            Config.CreatureFlySpeedFairyWisp = Config.SyncConfig(localized, "Fly speed", 12.0f, "Fly speed");
            creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthFairyWisp.Value;
            creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedFairyWisp.Value;
            // The handler ignores sender and args and always uses the stored entry.
            Config.CreatureHealthFairyWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthFairyWisp.Value; };
            Config.CreatureFlySpeedFairyWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedFairyWisp.Value; };
        }
        /// <summary>
        /// Same steps as the fire wisp, for the holy wisp's fields.
        /// </summary>
        internal static void SetUpHolyWisp(CreatureManager.Creature creature)
        {
            string localized = Functions.GetLocalized(creature);
            Config.CreatureHealthHolyWisp = Config.SyncConfig(localized, "Health", 10, "Health");
            Config.CreatureFlySpeedHolyWisp = Config.SyncConfig(localized, "Fly speed", 12.0f, "Fly speed");
            // Applied immediately so a saved value reaches the prefab before any change event.
            creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthHolyWisp.Value;
            creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedHolyWisp.Value;
            Config.CreatureHealthHolyWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthHolyWisp.Value; };
            Config.CreatureFlySpeedHolyWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedHolyWisp.Value; };
        }
        /// <summary>
        /// Same steps as the fire wisp, for the light wisp's fields.
        /// </summary>
        internal static void SetUpLightWisp(CreatureManager.Creature creature)
        {
            string localized = Functions.GetLocalized(creature);
            Config.CreatureHealthLightWisp = Config.SyncConfig(localized, "Health", 10, "Health");
            Config.CreatureFlySpeedLightWisp = Config.SyncConfig(localized, "Fly speed", 12.0f, "Fly speed");
            creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthLightWisp.Value;
            creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedLightWisp.Value;
            // The handler captures this creature, so only this prefab is updated.
            Config.CreatureHealthLightWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthLightWisp.Value; };
            Config.CreatureFlySpeedLightWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedLightWisp.Value; };
        }
        /// <summary>
        /// Same steps as the fire wisp, for the universe wisp's fields.
        /// </summary>
        internal static void SetUpUniverseWisp(CreatureManager.Creature creature)
        {
            string localized = Functions.GetLocalized(creature);
            Config.CreatureHealthUniverseWisp = Config.SyncConfig(localized, "Health", 10, "Health");
            Config.CreatureFlySpeedUniverseWisp = Config.SyncConfig(localized, "Fly speed", 12.0f, "Fly speed");
            // Each entry drives exactly one Humanoid field.
            creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthUniverseWisp.Value;
            creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedUniverseWisp.Value;
            Config.CreatureHealthUniverseWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthUniverseWisp.Value; };
            Config.CreatureFlySpeedUniverseWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedUniverseWisp.Value; };
        }
        /// <summary>
        /// Same steps as the fire wisp, for the mist wisp's fields.
        /// </summary>
        internal static void SetUpMistWisp(CreatureManager.Creature creature)
        {
            string localized = Functions.GetLocalized(creature);
            Config.CreatureHealthMistWisp = Config.SyncConfig(localized, "Health", 10, "Health");
            Config.CreatureFlySpeedMistWisp = Config.SyncConfig(localized, "Fly speed", 12.0f, "Fly speed");
            // The initial application mirrors the handlers below.
            creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthMistWisp.Value;
            creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedMistWisp.Value;
            Config.CreatureHealthMistWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthMistWisp.Value; };
            Config.CreatureFlySpeedMistWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedMistWisp.Value; };
        }
        /// <summary>
        /// Same steps as the fire wisp, for the crimson wisp's fields.
        /// </summary>
        internal static void SetUpCrimsonWisp(CreatureManager.Creature creature)
        {
            string localized = Functions.GetLocalized(creature);
            Config.CreatureHealthCrimsonWisp = Config.SyncConfig(localized, "Health", 10, "Health");
            Config.CreatureFlySpeedCrimsonWisp = Config.SyncConfig(localized, "Fly speed", 12.0f, "Fly speed");
            // Values are written to the prefab, not to live instances.
            creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthCrimsonWisp.Value;
            creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedCrimsonWisp.Value;
            Config.CreatureHealthCrimsonWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthCrimsonWisp.Value; };
            Config.CreatureFlySpeedCrimsonWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedCrimsonWisp.Value; };
        }
        /// <summary>
        /// Same steps as the fire wisp, for the dark wisp's fields.
        /// </summary>
        internal static void SetUpDarkWisp(CreatureManager.Creature creature)
        {
            string localized = Functions.GetLocalized(creature);
            Config.CreatureHealthDarkWisp = Config.SyncConfig(localized, "Health", 10, "Health");
            Config.CreatureFlySpeedDarkWisp = Config.SyncConfig(localized, "Fly speed", 12.0f, "Fly speed");
            // The initial application uses the stored or default value.
            creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthDarkWisp.Value;
            creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedDarkWisp.Value;
            Config.CreatureHealthDarkWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthDarkWisp.Value; };
            Config.CreatureFlySpeedDarkWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedDarkWisp.Value; };
        }
        /// <summary>
        /// Same steps as the fire wisp, for the void wisp's fields.
        /// </summary>
        internal static void SetUpVoidWisp(CreatureManager.Creature creature)
        {
            string localized = Functions.GetLocalized(creature);
            Config.CreatureHealthVoidWisp = Config.SyncConfig(localized, "Health", 10, "Health");
            Config.CreatureFlySpeedVoidWisp = Config.SyncConfig(localized, "Fly speed", 12.0f, "Fly speed");
            // Applied once now; the handlers below cover later edits.
            creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthVoidWisp.Value;
            creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedVoidWisp.Value;
            // These handlers stay subscribed for as long as the entry exists.
            Config.CreatureHealthVoidWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_health = Config.CreatureHealthVoidWisp.Value; };
            Config.CreatureFlySpeedVoidWisp.SettingChanged += (object sender, EventArgs args) =>
            { creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed = Config.CreatureFlySpeedVoidWisp.Value; };
        }
    }
}
