/*
 * Holds the player's owned unit snapshots, keyed by unit index, plus the list of unit IDs chosen
 * for the expedition, and keeps both across scene loads. The first instance to wake becomes the
 * static Instance and survives scene changes; later copies destroy their own GameObject. Hub code
 * such as Gate fills these collections, and InitializeUnitFromSnapshot hands one snapshot to a
 * Combatant.
 */
using System.Collections.Generic;
using UnityEngine;

public class SnapshotManager : MonoBehaviour
{
    private static SnapshotManager _instance;

    public static SnapshotManager Instance
    {
        get { return _instance; }
    }


    [SerializeField] Dictionary<int, UnitDataSnapshot> unitDataSnapshots = new Dictionary<int, UnitDataSnapshot>();
    [SerializeField] List<int> unitExpeditionDataSnapshots;

    private void Awake()
    {
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
        }
        else
        {
            _instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
    }

    public Dictionary<int, UnitDataSnapshot> GetUnitDataSnapshots()
    {
        return unitDataSnapshots;
    }

    public List<int> GetUnitExpeditionIDs()
    {
        return unitExpeditionDataSnapshots;
    }

    public void AddUnitToOwned(int unitIndex, UnitDataSnapshot unit)
    {
        // Dictionary.Add throws if the index is already owned.
        unitDataSnapshots.Add(unitIndex, unit);
    }

    public void AddUnitToExpedition(int unitIndex)
    {
        unitExpeditionDataSnapshots.Add(unitIndex);
    }

    public void RemoveUnit(int unitID)
    {
        unitDataSnapshots.Remove(unitID);
        // List.Remove drops only the first matching ID and does nothing if the ID is absent.
        unitExpeditionDataSnapshots.Remove(unitID);
    }

    public void InitializeUnitFromSnapshot(UnitDataSnapshot snapshot, GameObject target)
    {
        Combatant combatant = target.GetComponent<Combatant>();
        combatant.InitializeCombatant(snapshot, snapshot.UnitID);
    }

    public UnitDataSnapshot GetSnapshot(int unitIndex)
    {
        // Returns null for an unknown index instead of throwing.
        if (!unitDataSnapshots.TryGetValue(unitIndex, out UnitDataSnapshot snapshot))
            return null;

        return snapshot;
    }
}
