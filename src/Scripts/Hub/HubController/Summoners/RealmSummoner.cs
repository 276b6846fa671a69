/*
 * Summons a random unit into the hub when a chain slot is free. It picks a category, picks a unit
 * from that category's serialized pool, has UnitFactory create it and announces it through
 * HubEventHub. When no chain is free it raises OnFullCapacity instead.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RealmSummoner : MonoBehaviour
{
    
    public event Action OnFullCapacity;

    [SerializeField] private List<Unit> elementalUnitPool;
    [SerializeField] private List<Unit> nightmareUnitPool;
    [SerializeField] private List<Unit> voidUnitPool;
    [SerializeField] private List<Unit> demonUnitPool;
    [SerializeField] private List<Unit> heavenborneUnitPool;

    public void SelectUnit()
    {
        // Check if there's an available chain before proceeding
        if (HubChainManager.Instance.CheckChainAvailability())
        {
            // Select a unit category randomly
            int typeRoll = UnityEngine.Random.Range(0, 2);
            Unit selectedUnit = null;

            // Select a specific unit based on the category
            switch (typeRoll)
            {
                case 0: // Elemental
                    // Each pool drawn from must be non-empty; Range(0, Count) gives an index from
                    // 0 to Count minus 1.
                    selectedUnit = elementalUnitPool[UnityEngine.Random.Range(0, elementalUnitPool.Count)];
                    break;
                case 1: // Nightmare
                    selectedUnit = nightmareUnitPool[UnityEngine.Random.Range(0, nightmareUnitPool.Count)];
                    break;
            }

            // Generate the new unit
            int unitID = UnitFactory.Instance.GenerateNewUnit(selectedUnit);
            HubEventHub.Instance.UnitRealmPulled(unitID, selectedUnit);
        }
        else
        {
            OnFullCapacity?.Invoke();
        }
    }
    
    
    public void BeginPullUnit()
    {
        SelectUnit();
    }
}
