using System.Linq;
using HarmonyLib;
using UnityEngine;

namespace ElementalOrbs.Patches;

/// <summary>
/// Keeps orb particle effects running on the placement ghost.
/// </summary>
[HarmonyPatch(typeof(Player))]
public static class Ghost
{
    // Force light on each orb ghost right after Valheim builds / refreshes the placement ghost
    [HarmonyPostfix]
    [HarmonyPatch(nameof(Player.SetupPlacementGhost))]
    private static void EnableOrbParticlesOnSetup(Player __instance)
    {
        EnableOrbParticles(__instance);
    }

    // Stop anything from disabling the orb ghost (including Player.Update, attacks, etc.)
    [HarmonyPrefix]
    [HarmonyPatch(typeof(GameObject), nameof(GameObject.SetActive))]
    private static bool PreventOrbGhostDeactivation(GameObject __instance, bool value)
    {
        // This blocks SetActive(false) on the local player's "eo_" placement ghost while building.
        // Returning false skips the original, so the ghost stays active.
        if (!value &&
            __instance != null &&
            __instance.name.StartsWith("eo_") &&
            Player.m_localPlayer != null &&
            Player.m_localPlayer.InPlaceMode() &&
            __instance == Player.m_localPlayer.m_placementGhost)
        {
            return false;
        }

        return true; // allow all other SetActive calls
    }

    // Shared logic to turn on all orb particles in the current placement ghost
    private static void EnableOrbParticles(Player player)
    {
        if (player.m_placementGhost == null) return;

        // This checks the ghost's prefab name (before "(Clone)")
        if (!player.m_placementGhost.name.StartsWith("eo_"))
            return;

        // Passing true includes inactive children, which are switched on below.
        var systems = player.m_placementGhost.GetComponentsInChildren<ParticleSystem>(true);
        foreach (var ps in systems)
        {
            if (ps.gameObject.layer != 0)
                ps.gameObject.layer = 0; // Default layer

            if (!ps.gameObject.activeSelf)
                ps.gameObject.SetActive(true);

            var emission = ps.emission;
            emission.enabled = true;

            if (!ps.isPlaying)
                ps.Play();
        }
    }
}
