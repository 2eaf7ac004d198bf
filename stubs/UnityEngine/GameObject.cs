// Stand-in for the Unity engine's objects: GameObject, Component and MonoBehaviour, with
// Object.Instantiate cloning a prefab and calling Awake on the clone's components like the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original)
        {
            GameObject clone = new(original.name + "(Clone)") { layer = original.layer, activeSelf = original.activeSelf };
            foreach (Component component in original.components)
            {
                clone.components.Add(component.CloneFor(clone));
            }
            // Calls Awake even when the clone is inactive; Unity waits to call Awake on an
            // inactive object until it is activated.
            foreach (Component component in clone.components.ToList())
            {
                Component.Awake(component);
            }
            return clone;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new();
        // Prefabs loaded from an asset bundle are not in a scene, so the engine calls no Awake on them.
        internal bool isAsset;

        public int layer;
        public bool activeSelf { get; internal set; } = true;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (!isAsset)
            {
                Component.Awake(component);
            }
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public bool TryGetComponent<T>(out T component)
        {
            component = GetComponent<T>();
            return component != null;
        }

        /// <summary>
        /// Returns only this object's own components, because the stub has no child objects.
        /// </summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive) =>
            activeSelf || includeInactive ? components.OfType<T>().ToArray() : Array.Empty<T>();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        // A copy for a cloned GameObject: fields copied, lists copied rather than shared.
        internal Component CloneFor(GameObject owner)
        {
            // Nested objects and arrays stay shared with the original, and list elements are not
            // copied, whereas Unity gives a clone its own copy of serialized class fields.
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            for (Type type = GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(List<>) && field.GetValue(this) is IEnumerable list)
                    {
                        field.SetValue(copy, Activator.CreateInstance(field.FieldType, list));
                    }
                }
            }
            return copy;
        }

        // The engine calls the most derived Awake a component declares, whatever its access.
        internal static void Awake(Component component)
        {
            for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
            {
                MethodInfo awake = type.GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (awake != null)
                {
                    awake.Invoke(component, null);
                    return;
                }
            }
        }
    }

    public class MonoBehaviour : Component
    {
    }
}
