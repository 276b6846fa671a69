using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds the logic to spawn, remove, and manage enemies during the battle scene. 
/// Also grants the enemy AI object or the PlayerController for all enemies.
/// </summary>
public class BatEnemyManager : MonoBehaviour
{
    private static BatEnemyManager _instance;
    public static BatEnemyManager Instance
    {
        get { return _instance; }
    }

    [SerializeField] private List<GameObject> enemyGameObjects = new List<GameObject>();
    [SerializeField] private List<Combatant> allEnemyCombatants = new List<Combatant>();
    [SerializeField] private List<Combatant> activeEnemyCombatants = new List<Combatant>();


    private void Awake()
    {
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
        }
        else
        {
            _instance = this;
        }
    }

    private void Start()
    {
        // Subscribed in Start rather than Awake so BatDataEvents.Instance has already been
        // assigned by its own Awake.
        BatDataEvents.Instance.OnEnemyDeath += RemoveEnemy;
    }

    /// <summary>
    /// Returns the live list, not a copy. Dead enemies stay in it.
    /// </summary>
    public List<Combatant> GetAllCombatants()
    {
        return this.allEnemyCombatants;
    }

    /// <summary>
    /// Live list that shrinks as enemies die. An empty list is what ends the battle.
    /// </summary>
    public List<Combatant> GetActiveCombatants()
    {
        return this.activeEnemyCombatants;
    }

    public List<GameObject> GetEnemyGameObjects()
    {
        return this.enemyGameObjects;
    }

    /// <summary>
    /// Remove enemies from the list of active enemy combatants. Used when the player kills an enemy, or when the player escapes.
    /// </summary>
    /// <param name="combatant"></param>
    private void RemoveEnemy(Combatant combatant)
    {
        // Only the first occurrence is removed.
        if (activeEnemyCombatants.Contains(combatant))
        {
            activeEnemyCombatants.Remove(combatant);
        }
    }

}
