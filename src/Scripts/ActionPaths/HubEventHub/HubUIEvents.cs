/*
 * Carries hub UI notifications from HubEventHub and other callers to view components as C# events:
 * warnings, summoned units, expedition selection, area changes and toggling click areas. Each
 * raise method invokes its event only when something has subscribed, so raising with no listeners
 * does nothing.
 */
using System;
using UnityEngine;

public class HubUIEvents : MonoBehaviour
{
    private static HubUIEvents _instance;
    public static HubUIEvents Instance
    {
        get { return _instance; }
    }

    public event Action<string> OnDisplayWarning;
    public event Action<Unit> OnUnitSummoned;
    public event Action<int> OnExpeditionUnitSelected;
    public event Action<string> OnUpdateArea;
    public event Action OnDisableClickAreas;
    public event Action OnEnableCLickAreas;

    private void Awake()
    {
        if (_instance != null && _instance != this) //singleton logic
        {
            Destroy(this.gameObject);
            return;
        }
        _instance = this;
    }

    public void UnitSummoned(Unit unit)
    {
        OnUnitSummoned?.Invoke(unit);
    }

    public void DisplayWarning(string message)
    {
        OnDisplayWarning?.Invoke(message);
    }

    public void ExpeditionUnitSelected(int unitID)
    {
        OnExpeditionUnitSelected?.Invoke(unitID);
    }

    /// <summary>
    /// The location is a plain string. HubAreaController acts only on "plaza" or "citadel" and
    /// ignores anything else.
    /// </summary>
    public void UpdateArea(string location)
    {
        OnUpdateArea?.Invoke(location);
    }

    public void DisableClickAreas()
    {
        OnDisableClickAreas?.Invoke();
    }

    public void EnableClickAreas()
    {
        OnEnableCLickAreas?.Invoke();
    }
}
