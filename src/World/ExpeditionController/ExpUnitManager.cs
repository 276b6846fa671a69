/*
 * Holds the expedition's unit GameObjects and its combatants by unit ID. When BatDataEvents
 * reports a death, it removes that unit from its own map and from SnapshotManager's owned units.
 * The getters return the live collections, so changes made by callers affect this manager.
 */
using System.Collections.Generic;
using UnityEngine;

public class ExpUnitManager : MonoBehaviour
{
    [SerializeField] private List<GameObject> unitGameObjects = new List<GameObject>();
    [SerializeField] private Dictionary<int, Combatant> unitCombatants = new Dictionary<int, Combatant>();

    private static ExpUnitManager _instance;

    public static ExpUnitManager Instance
    {
        get { return _instance; }
    }

    void Awake()
    {
        if (_instance != null && _instance != this) //singleton logic
        {
            Destroy(this.gameObject);
            return;
        }

        _instance = this;
    }

    void Start()
    {
        // BatDataEvents.Instance must already be set when this Start runs.
        BatDataEvents.Instance.OnUnitDeath += RemoveUnit;
    }

    public List<GameObject> GetUnitGameObjects()
    {
        return unitGameObjects;
    }

    public Dictionary<int, Combatant> GetUnitCombatants()
    {
        return unitCombatants;
    }

    void RemoveUnit(Combatant combatant)
    {
        unitCombatants.Remove(combatant.UnitID);
        SnapshotManager.Instance.RemoveUnit(combatant.UnitID);
    }
}
