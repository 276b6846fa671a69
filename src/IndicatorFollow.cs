/*
 * Keeps a UI element over a world-space target by projecting the target position plus offset into
 * screen space each frame.
 */
using UnityEngine;
using TMPro;

public class IndicatorFollow : MonoBehaviour
{
    public Transform target;
    public Vector3 offset;

    private RectTransform rectTransform;
    private Camera mainCamera;

    void Start()
    {
        rectTransform = GetComponent<RectTransform>();
        mainCamera = Camera.main;
    }

    void Update()
    {
        // Without a target, the element keeps its last position.
        if (target == null)
            return;

        Vector3 screenPosition = mainCamera.WorldToScreenPoint(target.position + offset);
        rectTransform.position = screenPosition;
    }
}
