/*
 * Entering the alleyway triggers the hub's building-entry transition; nothing happens after
 * arrival.
 */
using UnityEngine;

public class Alleyway : HubInteractable
{
    protected override void Entering()
    {
        HubEventHub.Instance.EnterBuilding(transform);
    }

    protected override void Entered()
    {
        
    }
}
