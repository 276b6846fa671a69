/*
 * Shows a marker only while its combatant's turn is in progress; it starts hidden after
 * Initialize.
 */
using UnityEngine;

public class TurnIndicator : MonoBehaviour
{
    public void Initialize(Combatant combatant)
    {
        combatant.OnTurnBegin += EnableIndiciator;
        combatant.OnTurnEnd += DisableIndicator;
        this.gameObject.SetActive(false);
    }

    private void EnableIndiciator()
    {
        this.gameObject.SetActive(true);
    }

    private void DisableIndicator()
    {
        this.gameObject.SetActive(false);
    }
}
