/*
 * Makes a player unit clickable when unit selection is enabled. A click reports the unit as a
 * chain-link partner in link mode, or otherwise as a plain target. Clicking is switched off when a
 * unit is selected or when enemy targeting begins.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UnitClickHandler : MonoBehaviour, IPointerClickHandler
{
    private bool isClickable = false;
    private bool isLinkChain = false;

    private void Start()
    {
        BatUIEvents.Instance.OnReadyToSelectUnit += ToggleOn;
        BatUIEvents.Instance.OnUnitSelected += ToggleOff;
        // Enemy targeting starts after a chain-link partner is accepted, so this turns unit clicks
        // off for that stage.
        BatUIEvents.Instance.OnReadyToSelectEnemy += ToggleOff;
    }

    private void ToggleOn(bool isLinkChain)
    {
        this.isLinkChain = isLinkChain;
        isClickable = true;
    }

    private void ToggleOff()
    {
        isClickable = false;
        isLinkChain = false;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (!isClickable) return;

        HandleUnitClick();
    }

    private void HandleUnitClick()
    {
        // Link mode is set by EnableUnitSelection(true) from chain link selection, and plain mode
        // by move abilities.
        if (isLinkChain)
            BatEventHub.Instance.LinkUnitSelected(this.gameObject.GetComponent<Combatant>());
        else
            BatEventHub.Instance.TargetSelected(this.gameObject.GetComponent<Combatant>());

    }
}
