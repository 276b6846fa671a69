/*
 * Sets the hub chains' starting sprites on a new game, and on a reload puts every saved unit back
 * into a chain. Each chain's initialization is awaited in turn.
 */
using System.Collections;
using UnityEngine;

public class ChainManagerInitializer : MonoBehaviour
{
    public IEnumerator InitializeNew()
    {
        foreach (var chain in HubChainManager.Instance.availableChains)
        {
            yield return StartCoroutine(chain.InitializeNew());
        }
        foreach (var chain in HubChainManager.Instance.occupiedChains)
        {
            yield return StartCoroutine(chain.InitializeNew());
        }
        yield return null;
    }
    
    public IEnumerator InitializeRuntime()
    {
        //unlocked chains
        foreach (var chain in HubChainManager.Instance.availableChains)
        {
            yield return StartCoroutine(chain.InitializeNew());
        }
        
        //occupied chains
        foreach (var unit in SnapshotManager.Instance.GetUnitDataSnapshots())
        {
            HubChainManager.Instance.AddUnitToChain(unit.Key);
        }
        yield return null;
    }
}
