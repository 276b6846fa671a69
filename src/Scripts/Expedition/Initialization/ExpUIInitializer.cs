using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ExpUIInitializer : MonoBehaviour
{
    /// <summary>
    /// Coroutine that initializes all UI in the Expedition Scene. Anything GUI or UI that appears in the Battle Scene creates the visuals for sprites, health bars, replication sliders, and more.
    /// </summary>
    public IEnumerator Initialize()
    {
        // Visuals run before indicators. Both components must be on this GameObject.
        yield return StartCoroutine(this.GetComponent<ExpUnitVisualsInitializer>().Initialize());
        yield return StartCoroutine(this.GetComponent<IndicatorInitializer>().Initialize());

    }
}
