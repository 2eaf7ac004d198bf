// Stand-in for the game's creatures: Character, Humanoid, Player and the components a creature carries.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class Character : MonoBehaviour
{
    public enum Faction
    {
        Players,
        AnimalsVeg,
        ForestMonsters,
        Undead,
        Demon,
        MountainMonsters,
        PlainsMonsters,
        MistlandsMonsters
    }

    public string m_name = "";
    public Faction m_faction;
    public float m_health = 10f;
    public float m_flyFastSpeed;
}

public class Humanoid : Character
{
    /// <summary>
    /// Empty in this stub, whereas the game's Humanoid.Awake sets the creature up.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected void Awake()
    {
    }
}

public class Player : Humanoid
{
    private const int ghostLayer = 13;

    public static Player m_localPlayer;

    // The tool's pieces while the player builds; null otherwise.
    public PieceTable m_buildPieces;
    public Piece m_selectedPiece;
    public GameObject m_placementGhost;

    public Vector3 m_moveDir;
    public bool m_attack, m_attackHold, m_secondaryAttack, m_block, m_blockHold, m_jump, m_crouch, m_run, m_autoRun;

    // The ghost of the selected piece that follows the cursor: a copy on the ghost layer, its effects stopped.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetupPlacementGhost()
    {
        m_placementGhost = null;
        if (m_selectedPiece == null) return;
        m_placementGhost = Object.Instantiate(m_selectedPiece.gameObject);
        m_placementGhost.name = m_selectedPiece.gameObject.name;
        m_placementGhost.layer = ghostLayer;
        foreach (ParticleSystem particles in m_placementGhost.GetComponentsInChildren<ParticleSystem>(true))
        {
            ParticleSystem.EmissionModule emission = particles.emission;
            emission.enabled = false;
            particles.Stop();
        }
    }

    public bool InPlaceMode() => m_buildPieces != null;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetControls(Vector3 movedir, bool attack, bool attackHold, bool secondaryAttack, bool block, bool blockHold, bool jump, bool crouch, bool run, bool autoRun)
    {
        m_moveDir = movedir;
        m_attack = attack;
        m_attackHold = attackHold;
        m_secondaryAttack = secondaryAttack;
        m_block = block;
        m_blockHold = blockHold;
        m_jump = jump;
        m_crouch = crouch;
        m_run = run;
        m_autoRun = autoRun;
    }
}

public class CharacterDrop : MonoBehaviour
{
    public List<Drop> m_drops = new();

    public class Drop
    {
        public GameObject m_prefab;
        public int m_amountMin = 1;
        public int m_amountMax = 1;
        public float m_chance = 1f;
        public bool m_onePerPlayer;
        public bool m_levelMultiplier = true;
    }
}

public class Tameable : MonoBehaviour
{
    public float m_fedDuration;
    public float m_tamingTime;
    public bool m_startsTamed;
}

public class MonsterAI : MonoBehaviour
{
    public List<ItemDrop> m_consumeItems = new();
}
