/*
 * Fills one unit panel in the expedition selection list from a unit's snapshot and creates its
 * select button, which UnitSelectWindow then wires up.
 */
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

public class UnitSelectPopulator : MonoBehaviour
{
    [SerializeField] private Transform buttonPosition;
    [SerializeField] private TMP_Text nameText;
    [SerializeField] private TMP_Text healthText;
    [SerializeField] private GameObject selectUnitButtonPrefab;
    public Button selectButton;

    private void OnDisable()
    {
        // Destroying on disable means that closing the window removes its panels, so repopulating
        // on enable does not duplicate them.
        Destroy(gameObject);
    }

    public void Populate(int unitID)
    {
        // The button is placed at buttonPosition but parented to that transform's parent.
        // selectButton must be set here before UnitSelectWindow adds its listener.
        var selectBtn = Instantiate(selectUnitButtonPrefab, buttonPosition.position, Quaternion.identity, buttonPosition.parent);
        selectButton = selectBtn.GetComponent<Button>();
        
        UnitDataSnapshot unitDataSnapshot = SnapshotManager.Instance.GetSnapshot(unitID);
        nameText.text = unitDataSnapshot.GetName();
        healthText.text = $"HP: {unitDataSnapshot.GetCurrentHealth()}/{unitDataSnapshot.GetMaxHealth()}";
    }
}
