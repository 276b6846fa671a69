/*
 * Switches the hub between its plaza and citadel views when HubUIEvents announces an area change,
 * toggling backgrounds, canvases, click areas and text groups together. It remembers which
 * click-area group is current, so the disable and enable events act only on the visible area.
 */
using System.Collections;
using UnityEngine;

public class HubAreaController : MonoBehaviour
{
    [SerializeField] private GameObject plazaBKG;
    [SerializeField] private GameObject citadelBKG;
    [SerializeField] private CanvasGroup plazaCanvas;
    [SerializeField] private CanvasGroup citadelCanvas;
    [SerializeField] private GameObject plazaClickAreas;
    [SerializeField] private GameObject citadelClickAreas;
    [SerializeField] private GameObject plazaTexts;
    [SerializeField] private GameObject citadelTexts;

    private GameObject currentClickAreas;

    private void Start()
    {
        HubUIEvents.Instance.OnUpdateArea += BeginUpdateArea;
        HubUIEvents.Instance.OnDisableClickAreas += DisableClickAreas;
        HubUIEvents.Instance.OnEnableCLickAreas += EnableClickAreas;

        // The plaza is taken as the starting area, so toggling affects the plaza click areas until
        // a change arrives.
        currentClickAreas = plazaClickAreas;
    }
    
    void BeginUpdateArea(string location)
    {
        StartCoroutine(UpdateArea(location));
    }

    IEnumerator UpdateArea(string location)
    {
        // The two-second wait matches HubCameraManager's fade. The event is raised as the zoom
        // starts and the screen is fully black by 2.0 s, so the swap happens behind the fade.
        yield return new WaitForSeconds(2f);
        if (location == "plaza")
        {
            citadelClickAreas.SetActive(false);
            citadelBKG.SetActive(false);
            citadelCanvas.alpha = 0f;
            // blocksRaycasts is turned off along with alpha so the hidden canvas cannot catch
            // clicks.
            citadelCanvas.blocksRaycasts = false;
            citadelTexts.SetActive(false);
            plazaClickAreas.SetActive(true);
            plazaBKG.SetActive(true);
            plazaCanvas.alpha = 100f;
            plazaCanvas.blocksRaycasts = true;
            plazaTexts.SetActive(true);
            currentClickAreas = plazaClickAreas;
        } else if (location == "citadel")
        {
            citadelClickAreas.SetActive(true);
            plazaClickAreas.SetActive(false);
            plazaBKG.SetActive(false);
            plazaCanvas.alpha = 0f;
            plazaCanvas.blocksRaycasts = false;
            citadelBKG.SetActive(true);
            citadelCanvas.alpha = 100f;
            citadelCanvas.blocksRaycasts = true;
            plazaTexts.SetActive(false);
            citadelTexts.SetActive(true);
            currentClickAreas = citadelClickAreas;
        }
    }

    void EnableClickAreas()
    {
        currentClickAreas.SetActive(true);
    }

    void DisableClickAreas()
    {
        currentClickAreas.SetActive(false);
    }
}
