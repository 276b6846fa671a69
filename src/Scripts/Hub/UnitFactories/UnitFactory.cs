/*
 * Creates unit GameObjects from the prefab under one parent, either as new units from a Unit asset
 * or as units rebuilt from saved snapshots. New units get the next ID from a counter kept in
 * GameManager state, and their snapshot is registered with SnapshotManager.
 */
using System.Collections;
using UnityEngine;

public class UnitFactory : MonoBehaviour
{
    private static UnitFactory _instance;
    public static UnitFactory Instance => _instance;

    [SerializeField] private GameObject unitPrefab;
    [SerializeField] private Transform parentTransform;

    private int unitIndexCount;
    
    private void Awake()
    {
        if (_instance != null && _instance != this) //singleton logic
        {
            Destroy(this.gameObject);
            return;
        }
        _instance = this;
    }

    

    public IEnumerator InitializeNew()
    {
        yield return null;
    }
    
    public IEnumerator InitializeRuntime()
    {
        //grab state data
        unitIndexCount = GameManager.Instance.GetState("UnitIndexCount", 0);
        foreach (var unit in SnapshotManager.Instance.GetUnitDataSnapshots())
        {
            Instance.GenerateUnitFromSnapshot(unit.Value);
        }
        yield return null;
    }
    
    public void GenerateUnitFromSnapshot(UnitDataSnapshot snapshot)
    {
        GameObject unitGo = Instantiate(unitPrefab, parentTransform);
        unitGo.name = snapshot.GetName();
        var combatant = unitGo.GetComponent<Combatant>();
        combatant.InitializeCombatant(snapshot, snapshot.UnitID);
    }

    // Method to generate a new unit
    public int GenerateNewUnit(Unit unitSO)
    {
        // Post-increment: with a counter of 3 this unit gets ID 3, and 4 is stored for the next
        // one.
        int unitID = unitIndexCount++;
        GameManager.Instance.SetState("UnitIndexCount", unitIndexCount);
        
        GameObject unitGo = Instantiate(unitPrefab, parentTransform);
        unitGo.name = unitSO.GetName();

        var combatant = unitGo.GetComponent<Combatant>();
        combatant.InitializeCombatant(unitSO, unitID);
        
        var unitData = new UnitDataSnapshot(unitSO, unitID);
        // Registering the snapshot before returning lets the caller's events find it, as Chain
        // does when it updates its sprite.
        SnapshotManager.Instance.AddUnitToOwned(unitID, unitData);
        return unitID;
    }
}
