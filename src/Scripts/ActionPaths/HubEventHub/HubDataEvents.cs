/*
 * Broadcasts hub data changes (a gold amount, a summoned unit ID, an expedition unit selection) as
 * C# events from one scene instance. HubEventHub calls the raise methods, and listeners such as
 * HubChainManager subscribe through Instance.
 */
using System;
using UnityEngine;

public class HubDataEvents : MonoBehaviour
{
    private static HubDataEvents _instance;
    public static HubDataEvents Instance
    {
        get { return _instance; }
    }
    
    public event Action<int> OnGoldChanged;
    public event Action<int> OnUnitSummoned;
    public event Action<int> OnExpeditionUnitSelected;
    private void Awake()
    {
        // The first instance is kept and a later duplicate destroys its whole GameObject. Instance
        // stays null until this Awake has run.
        if (_instance != null && _instance != this) //singleton logic
        {
            Destroy(this.gameObject);
            return;
        }
        _instance = this;
    }
    
    public void UnitSummoned(int unitID)
    {
        OnUnitSummoned?.Invoke(unitID);
    }

    public void GoldChanged(int goldAmount)
    {
        OnGoldChanged?.Invoke(goldAmount);
    }

    public void ExpeditionUnitSelected(int unitID)
    {
        OnExpeditionUnitSelected?.Invoke(unitID);
    }
}
