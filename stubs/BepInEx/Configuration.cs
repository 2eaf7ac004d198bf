// Stand-in for BepInEx's settings: a config file of sections and keys, read at the start and written
// whenever a value is bound or set, and its entries.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;

namespace BepInEx.Configuration
{
    public class ConfigDescription
    {
        public string Description { get; }

        public ConfigDescription(string description)
        {
            Description = description;
        }
    }

    public class ConfigDefinition
    {
        public string Section { get; }
        public string Key { get; }

        public ConfigDefinition(string section, string key)
        {
            Section = section;
            Key = key;
        }
    }

    public class ConfigFile
    {
        private readonly string path;
        // Every value the file holds, bound or not yet, by section and key.
        private readonly Dictionary<(string section, string key), string> values = new();
        private readonly Dictionary<(string section, string key), ConfigEntryBase> entries = new();

        public ConfigFile(string path)
        {
            this.path = path;
            if (!File.Exists(path)) return;
            string section = "";
            foreach (string line in File.ReadAllLines(path).Select(line => line.Trim()))
            {
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2);
                }
                else if (line.Contains('=') && !line.StartsWith("#"))
                {
                    int split = line.IndexOf('=');
                    values[(section, line.Substring(0, split).Trim())] = line.Substring(split + 1).Trim();
                }
            }
        }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description = null) =>
            Bind(section, key, defaultValue, new ConfigDescription(description ?? ""));

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription)
        {
            if (entries.TryGetValue((section, key), out ConfigEntryBase bound))
            {
                return (ConfigEntry<T>)bound;
            }
            ConfigEntry<T> entry = new(this, new ConfigDefinition(section, key), defaultValue, configDescription);
            if (values.TryGetValue((section, key), out string saved))
            {
                entry.SetSerializedValue(saved);
            }
            entries[(section, key)] = entry;
            Save(entry);
            return entry;
        }

        /// <summary>
        /// Like BepInEx, this rewrites the whole file on each bind and each change of value. It
        /// writes only the description above each key, without the setting-type and default-value
        /// lines or the header that BepInEx writes.
        /// </summary>
        internal void Save(ConfigEntryBase entry)
        {
            values[(entry.Definition.Section, entry.Definition.Key)] = entry.GetSerializedValue();
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            using StreamWriter writer = new(path);
            foreach (IGrouping<string, KeyValuePair<(string section, string key), string>> section in values.GroupBy(value => value.Key.section))
            {
                writer.WriteLine($"[{section.Key}]");
                foreach (KeyValuePair<(string section, string key), string> value in section)
                {
                    if (entries.TryGetValue(value.Key, out ConfigEntryBase bound) && bound.Description.Description != "")
                    {
                        writer.WriteLine($"## {bound.Description.Description}");
                    }
                    writer.WriteLine($"{value.Key.key} = {value.Value}");
                }
                writer.WriteLine();
            }
        }
    }

    public abstract class ConfigEntryBase
    {
        public ConfigFile ConfigFile { get; }
        public ConfigDefinition Definition { get; }
        public ConfigDescription Description { get; }
        public Type SettingType { get; }
        public abstract object BoxedValue { get; set; }

        protected ConfigEntryBase(ConfigFile configFile, ConfigDefinition definition, Type settingType, ConfigDescription description)
        {
            ConfigFile = configFile;
            Definition = definition;
            SettingType = settingType;
            Description = description;
        }

        public string GetSerializedValue() => Convert.ToString(BoxedValue, CultureInfo.InvariantCulture);

        public void SetSerializedValue(string value)
        {
            // A saved value that cannot be converted throws here and out of Bind. BepInEx instead
            // catches it, logs a warning and keeps the default.
            BoxedValue = TypeDescriptor.GetConverter(SettingType).ConvertFromInvariantString(value);
        }
    }

    public sealed class ConfigEntry<T> : ConfigEntryBase
    {
        private T value;

        public event EventHandler SettingChanged;

        internal ConfigEntry(ConfigFile configFile, ConfigDefinition definition, T defaultValue, ConfigDescription description)
            : base(configFile, definition, typeof(T), description)
        {
            value = defaultValue;
        }

        public T Value
        {
            get => value;
            set
            {
                if (Equals(this.value, value)) return;
                this.value = value;
                ConfigFile.Save(this);
                SettingChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public override object BoxedValue
        {
            get => Value;
            set => Value = (T)value;
        }
    }
}
