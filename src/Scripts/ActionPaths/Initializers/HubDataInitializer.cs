/*
 * Initializes hub data in order and waits for each step. Chain sprites come first, because chains
 * look up sprites when they initialize. The chains come next, and on a reload the units from saved
 * snapshots follow.
 */
using System.Collections;
using UnityEngine;

public class HubDataInitializer : MonoBehaviour
{
    public IEnumerator InitializeNew()
    {
        //initialize chain sprites
        yield return StartCoroutine(FindAnyObjectByType<HubChainSprites>().Initialize());
        
        //initialize chains
        yield return StartCoroutine(FindAnyObjectByType<ChainManagerInitializer>().InitializeNew());
    }

    public IEnumerator InitializeRuntime()
    {
        yield return StartCoroutine(FindAnyObjectByType<HubChainSprites>().Initialize());
        yield return StartCoroutine(FindAnyObjectByType<ChainManagerInitializer>().InitializeRuntime());
        // On a reload only, this rebuilds unit GameObjects from SnapshotManager's saved snapshots.
        yield return StartCoroutine(FindAnyObjectByType<UnitFactory>().InitializeRuntime());
        yield return null;
    }
}
