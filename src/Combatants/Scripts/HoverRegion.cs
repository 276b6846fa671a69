/*
 * Shows a panel while the pointer is over this object and hides it when the pointer leaves,
 * through the Unity EventSystem pointer callbacks.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class HoverRegion : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    [field: SerializeField] public GameObject PanelToDisplay { get; private set; }

    void Awake()
    {
        if (PanelToDisplay != null)
        {
            PanelToDisplay.SetActive(false); // Ensure panel is closed by default
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        ShowPanel();
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        ClosePanel();
    }

    /// <summary>
    /// Can also be called directly; when no panel is assigned, both ShowPanel and ClosePanel do
    /// nothing.
    /// </summary>
    public void ShowPanel()
    {
        if (PanelToDisplay != null)
        {
            PanelToDisplay.SetActive(true); // Show the panel
        }
    }

    public void ClosePanel()
    {
        if (PanelToDisplay != null)
        {
            PanelToDisplay.SetActive(false); // Hide the panel
        }
    }
}
