/*
 * Entering the citadel switches the hub to its "citadel" screen; nothing happens after arrival.
 */
using UnityEngine;

public class Citadel : HubInteractable
{
    protected override void Entering()
    {
        HubEventHub.Instance.ChangeHubScreens(transform, "citadel");
    }

    protected override void Entered()
    {
        
    }
}
