/*
 * The scrapper requests the building-entry transition when entering and again after its overlay
 * opens.
 */
using UnityEngine;

public class Scrapper : HubInteractable
{
    protected override void Entering()
    {
        HubEventHub.Instance.EnterBuilding(transform);
    }

    protected override void Entered()
    {
        HubEventHub.Instance.EnterBuilding(this.gameObject.transform);
    }

}
