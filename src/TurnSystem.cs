/*
 * Counts turns and shows phase popups under a fixed parent.
 */
using UnityEngine;

public class TurnSystem : MonoBehaviour
{
    [SerializeField] private GameObject planningPhasePopupPrefab;
    [SerializeField] private GameObject executionPhasePopupPrefab;
    [SerializeField] private Transform popupPosition;

    /// <summary>
    /// Holds only the most recently shown popup, so DestroyPopup removes that one alone.
    /// </summary>
    private GameObject currentPopup;

    public int TurnCount { get; private set; }

    public void IncrementTurn()
    {
        TurnCount++;
    }

    public void DisplayPlanningPhasePopup()
    {
        currentPopup = Instantiate(planningPhasePopupPrefab, popupPosition);
    }

    public void DisplayExecutionPhasePopup()
    {
        currentPopup = Instantiate(executionPhasePopupPrefab, popupPosition);
    }

    public void DestroyPopup()
    {
        Destroy(currentPopup);
    }
}
