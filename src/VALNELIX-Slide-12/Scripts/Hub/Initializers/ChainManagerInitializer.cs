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
        foreach (var chain in HubChainManager.Instance.occupiedChains)
        {
            foreach (var unit in SnapshotManager.Instance.GetUnitDataSnapshots())
            {
                yield return StartCoroutine(chain.InitializeRuntime(unit.Value));
            }
        }
        yield return null;
    }
}
