// Stand-in for the game's sound, text and windows: AudioMan, Localization, the windows that can be
// open (each with an open state the host sets), and the biomes.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Audio;

public class AudioMan : MonoBehaviour
{
    public AudioMixer m_masterMixer = new("Master", "SFX", "Music", "GUI");

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Awake()
    {
    }
}

public class Localization
{
    private readonly Dictionary<string, string> m_translations = new();

    public static Localization instance { get; } = new();

    public void AddWord(string key, string value)
    {
        m_translations[key] = value;
    }

    // Replaces each $token it knows with its text; unknown tokens and plain text stay as they are.
    public string Localize(string text) =>
        Regex.Replace(text, @"\$(\w+)", token => m_translations.TryGetValue(token.Groups[1].Value, out string word) ? word : token.Value);
}

public class Console
{
    public static bool m_visible;
    public static bool IsVisible() => m_visible;
}

public class Chat
{
    public static Chat instance;
    public bool m_focused;
    public bool HasFocus() => m_focused;
}

public class InventoryGui
{
    public static bool m_visible;
    public static bool IsVisible() => m_visible;
}

public class Menu
{
    public static bool m_visible;
    public static bool IsVisible() => m_visible;
}

public class TextInput
{
    public static bool m_visible;
    public static bool IsVisible() => m_visible;
}

public class StoreGui
{
    public static bool m_visible;
    public static bool IsVisible() => m_visible;
}

public class Minimap
{
    public static bool m_open;
    public static bool IsOpen() => m_open;
}

public class Heightmap
{
    public enum Biome
    {
        Meadows = 1
    }

    public enum BiomeArea
    {
        Edge = 1,
        Median = 2,
        Everything = 3
    }
}
