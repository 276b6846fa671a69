/*
 * Hides the chain overlay during new and reload setup. The overlay coroutine is not awaited, but
 * it deactivates the overlay before its first yield.
 */
using System.Collections;
using UnityEngine;

public class HubUIInitializer : MonoBehaviour
{
    public IEnumerator InitializeNew()
    {
        StartCoroutine(FindAnyObjectByType<ChainOverlayInit>().InitializeNew());
        yield return null;
    }

    public IEnumerator InitializeRuntime()
    {
        StartCoroutine(FindAnyObjectByType<ChainOverlayInit>().InitializeRuntime());
        yield return null;
    }
}
