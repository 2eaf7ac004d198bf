/*
 * Holds two Harmony patches. One suppresses Debug.Log(object) messages containing
 * "PlatformUserID". The other runs after AudioMan.Awake and points every AudioSource on the
 * eo_bundle prefabs at the master mixer's first SFX group.
 */
using HarmonyLib;
using JetBrains.Annotations;
using UnityEngine;

namespace ElementalOrbs.Patches
{
    public static class Misc
    {
        [HarmonyPatch(typeof(UnityEngine.Debug))]
        static class DebugPatch
        {
            /// <summary>
            /// Returning false skips the original log call. A null message makes the expression
            /// null, and ?? turns that into true, so the message is still logged.
            /// </summary>
            [HarmonyPatch(nameof(UnityEngine.Debug.Log), new[] { typeof(object) })]
            static bool Prefix(object message) =>
                !message?.ToString().Contains("PlatformUserID") ?? true;
        }
        
        [HarmonyPatch]
        public static class AudioPatches
        {
            [HarmonyPatch(typeof(AudioMan), nameof(AudioMan.Awake))]
            [HarmonyPostfix]
            [UsedImplicitly]
            private static void AudioMan_Awake_Postfix(AudioMan __instance)
            {
                try
                {
                    // Several groups can match; only the first is used.
                    var groups = __instance.m_masterMixer.FindMatchingGroups("SFX");
                    if (groups == null || groups.Length == 0) return;

                    var sfxGroup = groups[0];

                    var bundle = ItemManager.PrefabManager.RegisterAssetBundle("eo_bundle", "assets");

                    var allPrefabs = bundle.LoadAllAssets<GameObject>();

                    foreach (var prefab in allPrefabs)
                    {
                        if (prefab == null)
                        {
                            continue;
                        }

                        var sources = prefab.GetComponentsInChildren<AudioSource>(true);

                        foreach (var src in sources)
                        {
                            if (src == null)
                            {
                                continue;
                            }

                            // Because this edits the prefab's source, objects instantiated from it
                            // later get this group. The empty catch lets any failure pass without
                            // breaking AudioMan.Awake.
                            src.outputAudioMixerGroup = sfxGroup;
                        }
                    }
                }
                catch
                {
                }
            }
        }
    }
}
