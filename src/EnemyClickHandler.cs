/*
 * Makes an enemy clickable as a target only between "ready to select enemy" and either an enemy
 * being chosen or unit selection starting. A click then reports the enemy's own Combatant to
 * BatEventHub.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class EnemyClickHandler : MonoBehaviour, IPointerClickHandler
{
    private bool isClickable = false;

    private void Start()
    {
        BatUIEvents.Instance.OnReadyToSelectEnemy += ToggleOn;
        BatUIEvents.Instance.OnEnemySelected += ToggleOff;
        BatUIEvents.Instance.OnReadyToSelectUnit += ToggleOff;
    }

    private void ToggleOn()
    {
        isClickable = true;
    }

    /// <summary>
    /// Shared by two bool events; the value is ignored.
    /// </summary>
    private void ToggleOff(bool state)
    {
        isClickable = false;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        HandleEnemyClick();
    }

    private void HandleEnemyClick()
    {
        if (!isClickable) return;

        BatEventHub.Instance.TargetSelected(this.gameObject.GetComponent<Combatant>());
    }
}
