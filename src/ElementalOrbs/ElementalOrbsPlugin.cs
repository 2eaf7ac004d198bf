using System.Reflection;
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using ServerSync;

namespace ElementalOrbs
{
    /// <summary>
    /// The plug-in BepInEx loads. Awake binds the settings, registers everything from the asset
    /// bundle and applies the Harmony patches of this assembly.
    /// </summary>
    [BepInPlugin(ModGUID, ModName, ModVersion)]
    public class ElementalOrbsPlugin : BaseUnityPlugin
    {
        internal const string ModName = "ElementalOrbs";
        internal const string ModVersion = "1.0.0";
        internal const string ModGUID = "ElementalOrbs";
        private const string BundleName = "eo_bundle";

        private static readonly ConfigSync ConfigSync = new(ModGUID);

        public static ElementalOrbsPlugin context;

        private void Awake()
        {
            context = this;
            Registration.Config.RegisterAll(this);
            Registration.Item.RegisterAll(BundleName);
            Registration.Attack.RegisterAll(BundleName);
            Registration.Effect.RegisterAll(BundleName);
            Registration.Piece.RegisterAll(BundleName);
            Registration.Creature.RegisterAll(BundleName);
            new Harmony(ModGUID).PatchAll(Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Binds a setting in the plug-in's config file. With synced true the server's value
        /// replaces the local one.
        /// </summary>
        public ConfigEntry<T> config<T>(string section, string key, T value, ConfigDescription description, bool synced = true)
        {
            ConfigEntry<T> entry = Config.Bind(section, key, value, description);
            ConfigSync.AddConfigEntry(entry).SynchronizedConfig = synced;
            return entry;
        }

        public ConfigEntry<T> config<T>(string section, string key, T value, string description, bool synced = true) =>
            config(section, key, value, new ConfigDescription(description), synced);
    }
}
