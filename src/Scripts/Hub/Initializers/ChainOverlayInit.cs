/*
 * Keeps the chain overlay hidden at hub start. New and reload setup do the same thing, and each
 * deactivates the overlay before its first yield.
 */
using System.Collections;
using UnityEngine;

public class ChainOverlayInit : MonoBehaviour
{
    [SerializeField] private GameObject chainOverlay;

    public IEnumerator InitializeNew()
    {
        chainOverlay.SetActive(false);
        yield return null;
    }

    public IEnumerator InitializeRuntime()
    {
        chainOverlay.SetActive(false);
        yield return null;
    }
}
