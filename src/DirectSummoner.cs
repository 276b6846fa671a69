/*
 * Each inspector-assigned unit template is turned into a fresh unit by the factory, and the new
 * unit is passed with its template to the hub's realm-pulled event.
 */
using UnityEngine;

public class DirectSummoner : MonoBehaviour
{
    [SerializeField] private Unit cynda;
    [SerializeField] private Unit grendsen;
    [SerializeField] private Unit grimp;
    
    public void SummonCynda()
    {
        HubEventHub.Instance.UnitRealmPulled(UnitFactory.Instance.GenerateNewUnit(cynda), cynda);
    }
    
    public void SummonGrendsen()
    {
        HubEventHub.Instance.UnitRealmPulled(UnitFactory.Instance.GenerateNewUnit(grendsen), grendsen);
    }
    
    public void SummonGrimp()
    {
        HubEventHub.Instance.UnitRealmPulled(UnitFactory.Instance.GenerateNewUnit(grimp), grimp);
    }
}
