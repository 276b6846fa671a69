/*
 * Lets the player pick units for an expedition. Each selected unit is assigned one of a fixed
 * number of image panels, and on sending the picks go to SnapshotManager and scene 1 is loaded.
 * Free panel indices wait in a FIFO queue, and selectedUnitsForExpedition maps each unit ID to its
 * panel. Each snapshot's IsSelectedForExpedition flag decides whether a toggle selects or
 * deselects the unit.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Gate : HubInteractable
{
    /// <summary>
    /// One entry per expedition slot; the count sets how many units can be chosen.
    /// </summary>
    [SerializeField] List<Image> initLists = new();
    Dictionary<int, int> selectedUnitsForExpedition = new();
    Dictionary<int, Image> selectedUnitsPanels = new();
    Queue<int> availablePanelsIndex = new();

    void Start()
    {
        HubDataEvents.Instance.OnExpeditionUnitSelected += ToggleUnitForExpedition;
        HubUIEvents.Instance.OnExpeditionUnitSelected += UpdateSelectedView;

        for(int i = 0;i <  initLists.Count; i++)
        {
            // The queue starts as 0, 1, 2 and so on, and freed slots rejoin at the back. With
            // three panels, picking A and B, dropping A, then picking C gives C panel 2, not 0.
            availablePanelsIndex.Enqueue(i);
            selectedUnitsPanels[i] = initLists[i];
        }
    }

    protected override void Entering()
    {
        HubEventHub.Instance.EnterOpen(transform);
    }

    protected override void Entered()
    {
        
    }

    public void ToggleUnitForExpedition(int unitID)
    {
        UnitDataSnapshot snap = SnapshotManager.Instance.GetSnapshot(unitID);

        if (!snap.IsSelectedForExpedition)
        {
            if(availablePanelsIndex.Count == 0)
            {
                HubUIEvents.Instance.DisplayWarning("No more slots left");
                return;
            }

            int availableIndex = availablePanelsIndex.Dequeue();
            selectedUnitsForExpedition[unitID] = availableIndex;
            snap.UpdateSelectedForExp(true);
            UpdateSelectedView(unitID);
        }
        else
        {
            // A flagged unit with no recorded panel is left unchanged.
            if (selectedUnitsForExpedition.TryGetValue(unitID, out int availableIndex))
            {
                selectedUnitsPanels[availableIndex].sprite = null;
                availablePanelsIndex.Enqueue(availableIndex);
                selectedUnitsForExpedition.Remove(unitID);
                snap.UpdateSelectedForExp(false);
            }
        }
    }

    public void SendOnExpedition()
    {
        if (selectedUnitsForExpedition.Count == 0)
        {
            HubUIEvents.Instance.DisplayWarning("No units have been selected");
            return;
        }

        // The area check comes after the unit check, so with neither chosen only the unit warning
        // shows.
        if (ExpeditionDataCarrier.Instance.SelectedAreaInfo == null)
        {
            HubUIEvents.Instance.DisplayWarning("No area has been selected");
            return;
        }

        foreach(int key in selectedUnitsForExpedition.Keys)
        {
            SnapshotManager.Instance.AddUnitToExpedition(key);
        }

        MySceneManager.Instance.LoadScene(1);
    }

    public void UpdateSelectedView(int unitID)
    {
        // Does nothing for a unit that holds no panel.
        if (!selectedUnitsForExpedition.TryGetValue(unitID, out int availableIndex))
            return;

        selectedUnitsPanels[availableIndex].sprite = SnapshotManager.Instance.GetSnapshot(unitID).UnitDataSO.GetSprite();
    }
}
