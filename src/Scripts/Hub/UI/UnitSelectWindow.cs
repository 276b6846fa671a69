/*
 * Lists every owned unit from SnapshotManager each time the window is enabled. It creates one
 * panel per snapshot and routes each button click to HubEventHub's expedition selection.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnitSelectWindow : MonoBehaviour
{
    public Transform contentTransform;
    public GameObject unitPanelPrefab;

    private void OnEnable()
    {
        PopulateUnitList();
    }

    private void PopulateUnitList()
    {
        // Loop through all available units
        foreach (var unit in SnapshotManager.Instance.GetUnitDataSnapshots().Values)
        {
            // Instantiate a new panel for each unit
            var panelGo = Instantiate(unitPanelPrefab, contentTransform);
            var panel = panelGo.GetComponent<UnitSelectPopulator>();
            panel.Populate(unit.UnitID);
            // The lambda captures this iteration's unit, so each button reports its own ID.
            panel.selectButton.onClick.AddListener(() => ToggleSelectUnit(unit.UnitID));
        }
    }

    void ToggleSelectUnit(int unitID)
    {
        HubEventHub.Instance.ExpeditionUnitSelected(unitID);
    }
}
