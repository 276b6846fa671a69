/*
 * Tracks hub chains in three lists by state (locked, available and occupied) and moves chains
 * between them. Summoned unit IDs arrive through HubDataEvents and fill the first available chain.
 */
using System.Collections.Generic;
using UnityEngine;

public class HubChainManager : MonoBehaviour
{
    private static HubChainManager _instance;

    public static HubChainManager Instance
    {
        get { return _instance; }
    }

    public List<Chain> lockedChains;
    public List<Chain> availableChains;
    public List<Chain> occupiedChains;

    private void Awake()
    {
        if (_instance != null && _instance != this) //singleton logic
        {
            Destroy(this.gameObject);
            return;
        }

        _instance = this;
    }

    private void Start()
    {
        // Subscribing in Start relies on HubDataEvents.Instance having been set in its Awake.
        HubDataEvents.Instance.OnUnitSummoned += AddUnitToChain;
    }

    public bool CheckChainAvailability()
    {
        return availableChains.Count > 0;
    }

    public void UnlockChain(Chain chain)
    {
        availableChains.Add(chain);
        lockedChains.Remove(chain);
        chain.UpdateChainSprite(ChainSprite.Available);
    }

    public void AddUnitToChain(int unitID)
    {
        // Index 0 throws when availableChains is empty, so callers check CheckChainAvailability
        // first, as RealmSummoner does.
        availableChains[0].AssignUnit(unitID);
        occupiedChains.Add(availableChains[0]);
        availableChains.Remove(availableChains[0]);
    }
}
