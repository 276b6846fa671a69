/*
 * Routes hub player actions to the camera, UI, data and audio event singletons, so one call
 * reaches every subsystem that must react. Navigation methods start a camera zoom and play a
 * sound. Unit methods raise data events before UI events.
 */
using UnityEngine;

public class HubEventHub : MonoBehaviour
{
    
    private static HubEventHub _instance;
    public static HubEventHub Instance
    {
        get { return _instance; }
    }

    private void Awake()
    {
        if (_instance != null && _instance != this) //singleton logic
        {
            Destroy(this.gameObject);
            return;
        }
        _instance = this;
    }

    public void EnterBuilding(Transform zoomLocation)
    {
        // This is checked here as well as in ZoomToTransform, so no sound plays for a request the
        // camera would ignore.
        if (!HubCameraManager.Instance.currentlyZooming)
        {
            HubCameraManager.Instance.ZoomToTransform(zoomLocation);
            HubAudioEvents.Instance.PlaySound("Enter Door");
        }
    }

    public void ExitBuilding()
    {
        
    }

    public void EnterOpen(Transform zoomLocation)
    {
        if (!HubCameraManager.Instance.currentlyZooming)
        {
            HubCameraManager.Instance.ZoomToTransform(zoomLocation);
            HubAudioEvents.Instance.PlaySound("Enter Open");
        }
    }

    public void ChangeHubScreens(Transform zoomLocation, string location)
    {
        // The area event is raised only when a zoom starts. HubAreaController waits two seconds
        // after it, which lines the swap up with the camera's fade to black.
        if (!HubCameraManager.Instance.currentlyZooming)
        {
            HubCameraManager.Instance.ZoomToTransform(zoomLocation);
            HubUIEvents.Instance.UpdateArea(location);
            HubAudioEvents.Instance.PlaySound("Enter Open");
        }
    }

    public void UnitRealmPulled(int unitID, Unit unitData)
    {
        // Data goes first, so HubChainManager assigns the new ID to a chain before the UI
        // animation starts.
        HubDataEvents.Instance.UnitSummoned(unitID);
        HubUIEvents.Instance.UnitSummoned(unitData);
        HubAudioEvents.Instance.PlaySound("Realm Pull");
    }
    
    public void ExpeditionUnitSelected(int unitID)
    {
        HubDataEvents.Instance.ExpeditionUnitSelected(unitID);
        HubUIEvents.Instance.ExpeditionUnitSelected(unitID);
    }
}
