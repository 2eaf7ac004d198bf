/*
 * A Harmony prefix that runs first on Player.SetControls and clears the player's inputs before the
 * game applies them while certain screens are up. IsUIOpen counts the inventory and
 * IsMovementBlockingUIOpen does not. With only the inventory open, the player can still walk, run
 * and jump but cannot attack, block or crouch.
 */
using HarmonyLib;
using UnityEngine;

namespace ElementalOrbs.Utils
{
    [HarmonyPatch]
    public static class UIInputBlocker
    {
        public static bool IsUIOpen()
        {
            if (Console.IsVisible()) return true;
            // Chat.instance is checked for null first, so this also works before the chat exists.
            if (Chat.instance != null && Chat.instance.HasFocus()) return true;
            if (InventoryGui.IsVisible()) return true;
            if (Menu.IsVisible()) return true;
            if (TextInput.IsVisible()) return true;
            if (StoreGui.IsVisible()) return true;
            if (Minimap.IsOpen()) return true;

            return false;
        }

        /// <summary>
        /// Same checks as IsUIOpen except the inventory.
        /// </summary>
        public static bool IsMovementBlockingUIOpen()
        {
            if (Console.IsVisible()) return true;
            if (Chat.instance != null && Chat.instance.HasFocus()) return true;
            if (Menu.IsVisible()) return true;
            if (TextInput.IsVisible()) return true;
            if (StoreGui.IsVisible()) return true;
            if (Minimap.IsOpen()) return true;

            return false;
        }

        /// <summary>
        /// Priority.First makes this prefix run before other prefixes on the method. The cleared
        /// values therefore reach everything after it.
        /// </summary>
        [HarmonyPatch(typeof(Player), "SetControls")]
        [HarmonyPrefix, HarmonyPriority(Priority.First)]
        private static void SetControls_Prefix(ref UnityEngine.Vector3 movedir, ref bool attack, ref bool attackHold, ref bool secondaryAttack, ref bool block, ref bool blockHold, ref bool jump, ref bool crouch, ref bool run, ref bool autoRun)
        {
            // Movement is blocked first and combat second. Both blocks can apply in the same call.
            if (IsMovementBlockingUIOpen())
            {
                movedir = Vector3.zero;
                run = false;
                autoRun = false;
                jump = false;
            }

            if (IsUIOpen())
            {
                attack = false;
                attackHold = false;
                secondaryAttack = false;
                block = false;
                blockHold = false;
                crouch = false;
            }
        }
    }
}
