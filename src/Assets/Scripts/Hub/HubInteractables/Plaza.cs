/*
 * Entering the plaza switches the hub to its "plaza" screen; nothing happens after arrival.
 */
using UnityEngine;

public class Plaza : HubInteractable
{
    protected override void Entering()
    {
        HubEventHub.Instance.ChangeHubScreens(transform, "plaza");
    }

    protected override void Entered()
    {
        
    }
}
