using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This script initializes the visuals for the battle scene. 
/// It requires the GameObjects of the various units to be provided. 
/// Using this data, it sets initializes all unit visuals based on the snapshots taken in the expedition scene.
/// </summary>
public class ExpUnitVisualsInitializer : MonoBehaviour
{
    private List<GameObject> unitGameObjects;

    /// <summary>
    /// Initializes all visual data for the units based on the snapshot manager.
    /// </summary>
    public IEnumerator Initialize()
    {
        unitGameObjects = ExpUnitManager.Instance.GetUnitGameObjects();
        ResetUnits();
        int index = 0; // Loop iterator counter

        // Must walk the IDs in the same order as ExpUnitDataInitializer so each object gets its
        // own unit's animator. With three IDs and four objects, the fourth object stays inactive.
        foreach (int id in SnapshotManager.Instance.GetUnitExpeditionIDs()) // Loop through all of the registered unit IDs in the snapshot manager.
        {
            GameObject current = unitGameObjects[index++]; // Get the current unit game object and increment index
            current.SetActive(true); // Set the game object to active
            current.GetComponent<Animator>().runtimeAnimatorController = SnapshotManager.Instance.GetUnitDataSnapshots()[id].UnitDataSO.GetAnimatorController(); // Grab unit animator controller and assign to the combatant game object
            // Needs the combatant registered by the data step. An ID that was never registered
            // throws KeyNotFoundException.
            current.GetComponent<CombatantAnimController>().Initialize(ExpUnitManager.Instance.GetUnitCombatants()[id]); // Assign a reference to the combatant's animator controller.
            yield return null;
        }
    }

    /// <summary>
    /// Resets combat game objects back to their inactive state. Can used for resetting the battle scene.
    /// </summary>
    private void ResetUnits()
    {
        foreach (GameObject unit in unitGameObjects)
        {
            unit.SetActive(false);
        }
    }
}
