/*
 * A hub chain slot that holds one unit index and reports its sprite through OnChainSpriteUpdated,
 * with ChainImageHandler applying it. The sprite comes from HubChainSprites for the locked and
 * available states, or from the assigned unit's snapshot once a unit is assigned.
 */
using System.Collections;
using UnityEngine;
using System;

public class Chain : MonoBehaviour
{
    public int assignedUnitIndex { get; private set; } = 0;
    [SerializeField] private bool unlocked;

    public event Action<Sprite> OnChainSpriteUpdated;
    private HubChainSprites hubChainSprites;

    void Awake()
    {
        hubChainSprites = FindAnyObjectByType<HubChainSprites>();
    }

    void Start()
    {
    }

    public IEnumerator InitializeNew()
    {
        // The serialized unlocked flag picks the starting sprite.
        UpdateChainSprite(unlocked ? ChainSprite.Available : ChainSprite.Locked);
        yield return null;
    }

    public IEnumerator InitializeRuntime(UnitDataSnapshot snapshot)
    {
        assignedUnitIndex = snapshot.UnitID;
        UpdateSpriteWithUnit();
        yield return null;
    }

    public void AssignUnit(int unitIndex)
    {
        assignedUnitIndex = unitIndex;
        UpdateSpriteWithUnit();
    }

    public void UpdateChainSprite(ChainSprite newSprite)
    {
        OnChainSpriteUpdated?.Invoke(hubChainSprites.GetSprite(newSprite));
    }

    public void UpdateSpriteWithUnit()
    {
        // SnapshotManager must hold a snapshot for assignedUnitIndex, so the unit has to be
        // registered before it is assigned.
        OnChainSpriteUpdated?.Invoke(SnapshotManager.Instance.GetSnapshot(assignedUnitIndex).UnitDataSO.GetSprite());
    }
}
