// Small working replacement of the ServerSync library: the settings a mod hands to it take the
// values the server sends, as long as they are marked synchronized. The host plays the server by
// calling ReceiveFromServer with the mod's name and a setting's section, key and value as the
// config file writes it.
using System.Collections.Generic;
using System.Linq;
using BepInEx.Configuration;

namespace ServerSync
{
    public abstract class OwnConfigEntryBase
    {
        public abstract ConfigEntryBase BaseConfig { get; }
        public bool SynchronizedConfig = true;
    }

    public class SyncedConfigEntry<T> : OwnConfigEntryBase
    {
        public readonly ConfigEntry<T> SourceConfig;
        public override ConfigEntryBase BaseConfig => SourceConfig;

        public SyncedConfigEntry(ConfigEntry<T> sourceConfig)
        {
            SourceConfig = sourceConfig;
        }
    }

    public class ConfigSync
    {
        private static readonly List<ConfigSync> configSyncs = new();

        public readonly string Name;
        private readonly List<OwnConfigEntryBase> allConfigs = new();

        public ConfigSync(string name)
        {
            Name = name;
            configSyncs.Add(this);
        }

        public SyncedConfigEntry<T> AddConfigEntry<T>(ConfigEntry<T> configEntry)
        {
            SyncedConfigEntry<T> syncedEntry = new(configEntry);
            allConfigs.Add(syncedEntry);
            return syncedEntry;
        }

        public static void ReceiveFromServer(string name, string section, string key, string value)
        {
            foreach (OwnConfigEntryBase config in configSyncs.FindAll(sync => sync.Name == name).SelectMany(sync => sync.allConfigs))
            {
                ConfigDefinition definition = config.BaseConfig.Definition;
                if (config.SynchronizedConfig && definition.Section == section && definition.Key == key)
                {
                    config.BaseConfig.SetSerializedValue(value);
                }
            }
        }
    }
}
