/*
 * Turns a creature prefab's Character name token into trimmed current-language text, which the
 * wisp setup code uses to group its settings.
 */
using System;
using CreatureManager;
using UnityEngine;

namespace ElementalOrbs.Utils
{
    public static class Functions
    {
        internal static string GetLocalized(CreatureManager.Creature creature)
        {
            var creatureName = creature.Prefab.GetComponent<Character>().m_name;
            return Localization.instance.Localize(creatureName).Trim();
        }
    }
}
