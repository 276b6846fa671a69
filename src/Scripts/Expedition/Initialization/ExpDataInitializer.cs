using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ExpDataInitializer : MonoBehaviour
{
    /// <summary>
    /// Initializes all units for the expedition. Sets positions and snapshots for all units.
    /// </summary>
    public IEnumerator Initialize()
    {
        // Steps run in order, each finishing before the next: map, controller, unit data, then
        // chain links.
        yield return StartCoroutine(this.GetComponent<TileMapInitializer>().InitializeMap());
        yield return StartCoroutine(ExplController.Instance.Initialize());
        yield return StartCoroutine(this.GetComponent<ExpUnitDataInitializer>().Initialize());
        yield return StartCoroutine(FindAnyObjectByType<ChainLinkInit>().Initialize());
    }

}
