// Stand-in for the Unity engine's asset bundles. A bundle here is a JSON text: its name and, per
// prefab, the components it carries with the serialized fields they hold.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        private static readonly List<AssetBundle> loaded = new();
        private readonly List<GameObject> assets = new();

        public static IEnumerable<AssetBundle> GetAllLoadedAssetBundles() => loaded;

        public static AssetBundle LoadFromStream(Stream stream)
        {
            using JsonDocument document = JsonDocument.Parse(stream);
            AssetBundle bundle = new() { name = document.RootElement.GetProperty("name").GetString() };
            foreach (JsonProperty asset in document.RootElement.GetProperty("assets").EnumerateObject())
            {
                GameObject prefab = new(asset.Name) { isAsset = true };
                foreach (JsonProperty component in asset.Value.EnumerateObject())
                {
                    // Unlike Unity's bundles, a component type is found by its class name, and
                    // only among the types in the assembly that defines Component; a name that
                    // matches no type or more than one throws.
                    Type type = typeof(Component).Assembly.GetTypes().Single(t => t.Name == component.Name && typeof(Component).IsAssignableFrom(t));
                    Fill(prefab.AddComponent(type), component.Value);
                }
                bundle.assets.Add(prefab);
            }
            loaded.Add(bundle);
            return bundle;
        }

        public T LoadAsset<T>(string name) where T : Object => assets.OfType<T>().FirstOrDefault(asset => asset.name == name);

        public T[] LoadAllAssets<T>() where T : Object => assets.OfType<T>().ToArray();

        private static void Fill(object target, JsonElement fields)
        {
            foreach (JsonProperty property in fields.EnumerateObject())
            {
                FieldInfo field = target.GetType().GetField(property.Name);
                if (property.Value.ValueKind == JsonValueKind.Object)
                {
                    object value = field.GetValue(target) ?? Activator.CreateInstance(field.FieldType);
                    Fill(value, property.Value);
                    field.SetValue(target, value);
                }
                else
                {
                    field.SetValue(target, property.Value.Deserialize(field.FieldType));
                }
            }
        }
    }
}
