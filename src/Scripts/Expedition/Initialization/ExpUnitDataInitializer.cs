using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This script initializes the unit data for the battle scene. 
/// It requires the GameObjects of the various units to be provided. 
/// Using this data, it sets initializes all unit data phenotypes based on the snapshots taken in the expedition scene.
/// </summary>
public class ExpUnitDataInitializer : MonoBehaviour
{
    public IEnumerator Initialize()
    {
        List<GameObject> unitGameObjects = ExpUnitManager.Instance.GetUnitGameObjects();

        // Every unit object is hidden first, one per frame, so objects without a snapshot ID stay
        // inactive.
        foreach (GameObject unitGameObject in unitGameObjects)
        {
            unitGameObject.SetActive(false);
            yield return null;
        }

        int index = 0; // Loop iterator counter

        // The i-th ID is paired with the i-th GameObject, so there must be at least as many
        // objects as IDs.
        foreach (int id in SnapshotManager.Instance.GetUnitExpeditionIDs()) // Loop through all of the registered unit IDs in the snapshot manager.
        {
            unitGameObjects[index].SetActive(true);
            Combatant combatant = unitGameObjects[index].GetComponent<Combatant>(); // Get combatant

            SnapshotManager.Instance.InitializeUnitFromSnapshot(SnapshotManager.Instance.GetSnapshot(id), unitGameObjects[index]); // Initialize each unit from the snapshot dictionary using the snapshot id.
            // Add throws on a repeated ID, so the combatant dictionary must not already hold it.
            ExpUnitManager.Instance.GetUnitCombatants().Add(id, combatant); // add each unit to the unit combatants dictionary.
            index++;
            yield return null;
        }
    }
}
