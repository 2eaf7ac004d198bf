/*
 * Loads sound and visual effect prefabs, plus a wisp projectile, from an asset bundle and keeps
 * each as a static GameObject. RegisterAll runs RegisterSFX, RegisterVFX and RegisterMisc in that
 * order. Each of these passes the bundle name, a prefab name and the "assets" folder to
 * PiecePrefabManager.RegisterPrefab and stores the returned object. A property stays null until
 * the method that assigns it has run, so readers must come after RegisterAll. The three methods
 * share nothing but the bundle name, so each can also be called on its own.
 */
using PieceManager;
using UnityEngine;

namespace ElementalOrbs.Registration
{
    /// <summary>
    /// Static holder for effect prefabs. The private setters leave assignment to the register
    /// methods below.
    /// </summary>
    public static class Effect
    {
        /// <summary>
        /// Sound prefabs for building, and for hits and destruction, grouped by wood, stone and
        /// metal. RegisterSFX assigns them from the sfx_eo_ names.
        /// </summary>
        public static GameObject BuildCultivatorSFX { get; private set; }
        public static GameObject BuildWoodSFX { get; private set; }
        public static GameObject WoodHitSFX { get; private set; }
        public static GameObject WoodDestroyedSFX { get; private set; }
        public static GameObject BuildStoneSFX { get; private set; }
        public static GameObject StoneHitSFX { get; private set; }
        public static GameObject StoneDestroyedSFX { get; private set; }
        public static GameObject BuildMetalSFX { get; private set; }
        public static GameObject MetalHitSFX { get; private set; }
        public static GameObject MetalDestroyedSFX { get; private set; }

        /// <summary>
        /// Visual counterparts of the material hit and destroyed sounds, followed by the
        /// wisp-specific sounds and visuals.
        /// </summary>
        public static GameObject WoodHitVFX { get; private set; }
        public static GameObject WoodDestroyedVFX { get; private set; }
        public static GameObject StoneHitVFX { get; private set; }
        public static GameObject StoneDestroyedVFX { get; private set; }
        public static GameObject MetalHitVFX { get; private set; }
        public static GameObject MetalDestroyedVFX { get; private set; }
        public static GameObject WispPukeMaleSFX { get; private set; }
        public static GameObject WispPukeFemaleSFX { get; private set; }
        public static GameObject WispAttackSFX { get; private set; }
        public static GameObject WispAttackHitSFX { get; private set; }
        public static GameObject WispProjectileStartSFX { get; private set; }
        public static GameObject WispProjectileLaunchSFX { get; private set; }
        public static GameObject WispProjectileExplodeSFX { get; private set; }
        public static GameObject WispSoothedVFX { get; private set; }
        public static GameObject WispPukeVFX { get; private set; }
        public static GameObject WispHitVFX { get; private set; }
        public static GameObject WispCritVFX { get; private set; }
        public static GameObject WispHitSparksVFX { get; private set; }
        public static GameObject WispBackstabVFX { get; private set; }
        public static GameObject WispDeathVFX { get; private set; }
        public static GameObject WispWaterSurfaceVFX { get; private set; }
        public static GameObject WispProjectileStartVFX { get; private set; }
        public static GameObject WispProjectileLaunchVFX { get; private set; }
        public static GameObject WispProjectileHitVFX { get; private set; }
        public static GameObject WispProjectileExplodeVFX { get; private set; }

        /// <summary>
        /// Projectile prefab, set by RegisterMisc rather than by the SFX or VFX steps.
        /// </summary>
        public static GameObject WispProjectile { get; private set; }
        
        /// <summary>
        /// Runs the three register steps in turn. Each step reassigns its properties, so a second
        /// call replaces the stored objects with new RegisterPrefab results.
        /// </summary>
        public static void RegisterAll(string bundleName)
        {
            RegisterSFX(bundleName);
            RegisterVFX(bundleName);
            RegisterMisc(bundleName);
        }

        /// <summary>
        /// Registers the sound prefabs: names starting with sfx_wisp_ cover wisp actions, and
        /// sfx_eo_ cover building materials. Each line stores the returned GameObject in its own
        /// property, so no two share a result.
        /// </summary>
        public static void RegisterSFX(string bundleName)
        {
            WispPukeMaleSFX = PiecePrefabManager.RegisterPrefab(bundleName, "sfx_wisp_puke_male", "assets");
            WispPukeFemaleSFX = PiecePrefabManager.RegisterPrefab(bundleName, "sfx_wisp_puke_female", "assets");
            WispAttackSFX = PiecePrefabManager.RegisterPrefab(bundleName, "sfx_wisp_attack", "assets");
            WispAttackHitSFX = PiecePrefabManager.RegisterPrefab(bundleName, "sfx_wisp_attack_hit", "assets");
            WispProjectileStartSFX = PiecePrefabManager.RegisterPrefab(bundleName, "sfx_wisp_projectile_start", "assets");
            WispProjectileLaunchSFX = PiecePrefabManager.RegisterPrefab(bundleName, "sfx_wisp_projectile_launch", "assets");
            WispProjectileExplodeSFX = PiecePrefabManager.RegisterPrefab(bundleName, "sfx_wisp_projectile_explode", "assets");
            BuildCultivatorSFX = PiecePrefabManager.RegisterPrefab(bundleName, "sfx_eo_cultivator_build", "assets");
            BuildWoodSFX = PiecePrefabManager.RegisterPrefab(bundleName, "sfx_eo_wood_build", "assets");
            WoodHitSFX = PiecePrefabManager.RegisterPrefab(bundleName, "sfx_eo_wood_hit", "assets");
            WoodDestroyedSFX = PiecePrefabManager.RegisterPrefab(bundleName, "sfx_eo_wood_destroyed", "assets");
            BuildStoneSFX = PiecePrefabManager.RegisterPrefab(bundleName, "sfx_eo_stone_build", "assets");
            StoneHitSFX = PiecePrefabManager.RegisterPrefab(bundleName, "sfx_eo_stone_hit", "assets");
            StoneDestroyedSFX = PiecePrefabManager.RegisterPrefab(bundleName, "sfx_eo_stone_destroyed", "assets");
            BuildMetalSFX = PiecePrefabManager.RegisterPrefab(bundleName, "sfx_eo_metal_build", "assets");
            MetalHitSFX = PiecePrefabManager.RegisterPrefab(bundleName, "sfx_eo_metal_hit", "assets");
            MetalDestroyedSFX = PiecePrefabManager.RegisterPrefab(bundleName, "sfx_eo_metal_destroyed", "assets");
        }

        /// <summary>
        /// Registers the visual prefabs with the fx_ prefix. Each name must match its prefab in the
        /// bundle exactly, because the string is the only link to the asset.
        /// </summary>
        public static void RegisterVFX(string bundleName)
        {
            WispSoothedVFX = PiecePrefabManager.RegisterPrefab(bundleName, "fx_wisp_soothed", "assets");
            WispPukeVFX = PiecePrefabManager.RegisterPrefab(bundleName, "fx_wisp_puke", "assets");
            WispHitVFX = PiecePrefabManager.RegisterPrefab(bundleName, "fx_wisp_hit", "assets");
            WispCritVFX = PiecePrefabManager.RegisterPrefab(bundleName, "fx_wisp_crit", "assets");
            WispHitSparksVFX = PiecePrefabManager.RegisterPrefab(bundleName, "fx_wisp_hitsparks", "assets");
            WispBackstabVFX = PiecePrefabManager.RegisterPrefab(bundleName, "fx_wisp_backstab", "assets");
            WispDeathVFX = PiecePrefabManager.RegisterPrefab(bundleName, "fx_wisp_death", "assets");
            WispWaterSurfaceVFX = PiecePrefabManager.RegisterPrefab(bundleName, "fx_wisp_water_surface", "assets");
            WispProjectileLaunchVFX = PiecePrefabManager.RegisterPrefab(bundleName, "fx_wisp_projectile_launch", "assets");
            WispProjectileHitVFX = PiecePrefabManager.RegisterPrefab(bundleName, "fx_wisp_projectile_hit", "assets");
            WoodHitVFX = PiecePrefabManager.RegisterPrefab(bundleName, "fx_eo_wood_hit", "assets");
            WoodDestroyedVFX = PiecePrefabManager.RegisterPrefab(bundleName, "fx_eo_wood_destroyed", "assets");
            StoneHitVFX = PiecePrefabManager.RegisterPrefab(bundleName, "fx_eo_stone_hit", "assets");
            StoneDestroyedVFX = PiecePrefabManager.RegisterPrefab(bundleName, "fx_eo_stone_destroyed", "assets");
            MetalHitVFX = PiecePrefabManager.RegisterPrefab(bundleName, "fx_eo_metal_hit", "assets");
            MetalDestroyedVFX = PiecePrefabManager.RegisterPrefab(bundleName, "fx_eo_metal_destroyed", "assets");
        }
        
        /// <summary>
        /// Registers the projectile prefab, which uses the eo_ prefix like the creature prefabs
        /// rather than an sfx_ or fx_ prefix.
        /// </summary>
        public static void RegisterMisc(string bundleName)
        {
            WispProjectile = PiecePrefabManager.RegisterPrefab(bundleName, "eo_wisp_projectile", "assets");
        }
    }
}
