/*
 * Turns a hub area into a pointer target. Clicking calls Interact on the HubInteractable of the
 * same GameObject. Hovering fades in the vendor name while raising it 10 units, and pointer exit
 * reverses both.
 */
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

public class HubAreaClicker : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    private HubInteractable interactable;

    [SerializeField] private TMP_Text vendorNameText;

    private Vector3 originalPosition;

    void Awake()
    {
        interactable = GetComponent<HubInteractable>();
        // The resting position is saved before any tween, so hover tweens always return to it; the
        // name starts invisible.
        originalPosition = vendorNameText.rectTransform.anchoredPosition;
        SetTextAlpha(0);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        interactable.Interact();
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        // Cancelling tweens on the text first stops an unfinished exit tween from fighting this
        // one. The position then snaps back before rising again.
        LeanTween.cancel(vendorNameText.gameObject);
        vendorNameText.rectTransform.anchoredPosition = originalPosition;
        LeanTween.value(vendorNameText.gameObject, SetTextAlpha, 0, 1, 0.2f);
        LeanTween.moveY(vendorNameText.rectTransform, originalPosition.y + 10, 1f).setEaseOutQuad();
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        LeanTween.cancel(vendorNameText.gameObject);
        LeanTween.value(vendorNameText.gameObject, SetTextAlpha, 1, 0, 0.2f);
        LeanTween.moveY(vendorNameText.rectTransform, originalPosition.y, 1f).setEaseInQuad();
    }

    private void SetTextAlpha(float alpha)
    {
        Color color = vendorNameText.color;
        color.a = alpha;
        vendorNameText.color = color;
    }
}
