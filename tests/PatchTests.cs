/*
 * Checks the Harmony patches that StartTests lists, through the behaviour each one changes. The
 * placement ghost of an orb piece on the plugin's hammer ignores SetActive(false) and keeps its
 * particles on layer 0, emitting and playing, while placed copies, ghosts of other pieces and the
 * ghost after the hammer is put away behave as the game makes them. Debug.Log drops messages
 * naming a platform user. Audio sources from the bundle play through the SFX mixer group.
 * Player.SetControls clears input while a window or chat is open.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Audio;
using Xunit;

namespace ElementalOrbs.Tests
{
    public class PatchTests
    {
        [Fact]
        public void AnOrbGhostKeepsItsParticlesOnAndStaysActive()
        {
            Player player = Game.Player;
            // Orb ghosts are treated specially only while the hammer's piece table is the player's
            // build table; the second test clears it to show the difference.
            player.m_buildPieces = Hammer();
            player.m_selectedPiece = Game.Prefab("eo_fire_low").GetComponent<Piece>();
            player.SetupPlacementGhost();
            GameObject ghost = player.m_placementGhost;
            // This is the call the patch ignores for an orb ghost, as the activeSelf check below
            // shows.
            ghost.SetActive(false);

            ParticleSystem particles = Assert.Single(ghost.GetComponentsInChildren<ParticleSystem>(true));
            // In order: still active, particles on layer 0, emission on, particles playing.
            Assert.Equal((true, 0, true, true), (ghost.activeSelf, particles.gameObject.layer, particles.emission.enabled, particles.isPlaying));
        }

        [Fact]
        public void OtherOrbObjectsAndTheGhostAfterBuildingCanBeHidden()
        {
            Player player = Game.Player;
            player.m_buildPieces = Hammer();
            player.m_selectedPiece = Game.Prefab("eo_fire_low").GetComponent<Piece>();
            player.SetupPlacementGhost();
            // A placed copy is not the placement ghost, so hiding it works as usual.
            GameObject placed = UnityEngine.Object.Instantiate(Game.Prefab("eo_fire_low"));
            placed.SetActive(false);
            Assert.False(placed.activeSelf);

            // With no build table selected the existing ghost no longer counts as an orb ghost, so
            // SetActive(false) takes effect.
            player.m_buildPieces = null;
            player.m_placementGhost.SetActive(false);
            Assert.False(player.m_placementGhost.activeSelf);
        }

        private static PieceTable Hammer() =>
            ObjectDB.instance.GetItemPrefab("eo_hammer").GetComponent<ItemDrop>().m_itemData.m_shared.m_buildPieces;

        [Fact]
        public void AnotherGhostIsLeftAsTheGameMakesIt()
        {
            Player player = Game.Player;
            // A piece not on the hammer, given a particle system so the game's own ghost setup has
            // particles to switch off.
            GameObject wall = new("stone_wall");
            wall.AddComponent<ParticleSystem>();
            player.m_selectedPiece = wall.AddComponent<Piece>();
            player.SetupPlacementGhost();
            GameObject ghost = player.m_placementGhost;
            ghost.SetActive(false);

            ParticleSystem particles = Assert.Single(ghost.GetComponentsInChildren<ParticleSystem>(true));
            // The opposite of the orb ghost: inactive, emission off, not playing, and a layer
            // other than 0.
            Assert.Equal((false, false, false), (ghost.activeSelf, particles.emission.enabled, particles.isPlaying));
            Assert.NotEqual(0, ghost.layer);
        }

        [Fact]
        public void LogMessagesNamingAPlatformUserAreDropped()
        {
            _ = Game.Player;
            // Console.Out is swapped for a StringWriter to capture what Debug.Log prints, and
            // restored in finally so later tests print to the real console even if a call throws.
            TextWriter console = System.Console.Out;
            StringWriter output = new();
            System.Console.SetOut(output);
            try
            {
                Debug.Log("hello");
                Debug.Log("user PlatformUserID 123");
                Debug.Log(null);
            }
            finally
            {
                System.Console.SetOut(console);
            }
            // "hello" gives one line, the PlatformUserID message gives nothing, and the null
            // message gives an empty line.
            Assert.Equal($"hello{System.Environment.NewLine}{System.Environment.NewLine}", output.ToString());
        }

        [Fact]
        public void TheBundlesSoundsPlayThroughTheSfxGroup()
        {
            _ = Game.Player;
            AudioMan audioMan = new GameObject("_AudioMan").AddComponent<AudioMan>();
            // The first group named SFX in AudioMan's master mixer is the one every source must
            // use.
            AudioMixerGroup sfx = audioMan.m_masterMixer.FindMatchingGroups("SFX")[0];
            AudioSource[] sources = ItemManager.PrefabManager.RegisterAssetBundle("eo_bundle").LoadAllAssets<GameObject>()
                .SelectMany(prefab => prefab.GetComponentsInChildren<AudioSource>(true)).ToArray();

            // Seventeen AudioSources across all prefabs in the bundle, inactive children included.
            Assert.Equal(17, sources.Length);
            Assert.All(sources, source => Assert.Same(sfx, source.outputAudioMixerGroup));
            Assert.Same(sfx, Game.Prefab("sfx_wisp_attack").GetComponent<AudioSource>().outputAudioMixerGroup);

            // A mixer with only Master and Music groups has no SFX group; after Awake runs again
            // the sources still hold the SFX group they were given before.
            audioMan.m_masterMixer = new AudioMixer("Master", "Music");
            audioMan.Awake();
            Assert.All(sources, source => Assert.Same(sfx, source.outputAudioMixerGroup));
        }

        [Fact]
        public void InputIsClearedWhileAWindowIsOpen()
        {
            Player player = Game.Player;
            // Sets every control to true with a forward-right move and reports the result; the bar
            // separates move, run, autorun and jump from attack, block and crouch.
            string Controls()
            {
                player.SetControls(new Vector3(1f, 0f, 1f), true, true, true, true, true, true, true, true, true);
                return $"{player.m_moveDir.x}{player.m_run}{player.m_autoRun}{player.m_jump}|{player.m_attack}{player.m_attackHold}{player.m_secondaryAttack}{player.m_block}{player.m_blockHold}{player.m_crouch}";
            }
            const string open = "1TrueTrueTrue|TrueTrueTrueTrueTrueTrue";
            const string closed = "0FalseFalseFalse|FalseFalseFalseFalseFalseFalse";

            Assert.Equal(open, Controls());
            InventoryGui.m_visible = true;
            // An open inventory clears only the part after the bar, so the player can still move.
            Assert.Equal("1TrueTrueTrue|FalseFalseFalseFalseFalseFalse", Controls());
            InventoryGui.m_visible = false;

            // Focused chat clears both parts.
            Chat.instance = new Chat { m_focused = true };
            Assert.Equal(closed, Controls());
            Chat.instance = null;
            // Each of the five window flags is opened alone and closed again before the next one,
            // so every flag is shown to clear all input by itself.
            foreach (System.Action<bool> window in new System.Action<bool>[]
                     {
                         value => Console.m_visible = value, value => Menu.m_visible = value, value => TextInput.m_visible = value,
                         value => StoreGui.m_visible = value, value => Minimap.m_open = value
                     })
            {
                window(true);
                Assert.Equal(closed, Controls());
                window(false);
            }
            // With every window closed, the controls pass through unchanged again.
            Assert.Equal(open, Controls());
        }
    }
}
