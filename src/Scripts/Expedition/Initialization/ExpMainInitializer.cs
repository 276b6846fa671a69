using System.Collections;
using UnityEngine;

/// <summary>
/// This initializes the systems and data for both battle scenes.
/// After it is finished, it notifies the system that all components are ready and the game can start.
/// </summary>
public class ExpMainInitializer : MonoBehaviour
{
    private IEnumerator Start()
    {
        // Data runs first because the UI step reads combatants that the data step registers.
        yield return StartCoroutine(this.GetComponent<ExpDataInitializer>().Initialize());
        yield return StartCoroutine(this.GetComponent<ExpUIInitializer>().Initialize());
        yield return StartCoroutine(this.GetComponent<ExpeditionAudioInitializer>().Initialize());
        ExpEventHub.Instance.InitializationComplete();
        // Destroyed after signalling, which also removes the sibling initializer components, so
        // this sequence runs once.
        Destroy(this.gameObject);
    }
}
