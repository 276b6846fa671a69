/*
 * Plays the hub zoom transition. It moves a Cinemachine zoom camera over the target and raises its
 * priority so Cinemachine switches to it. It then fades a full-screen image to black, switches
 * back to the default camera under cover of black, and fades in. currentlyZooming blocks new zooms
 * until the sequence ends.
 */
using System.Collections;
using Unity.Cinemachine;
using UnityEngine;
using UnityEngine.UI;

public class HubCameraManager : MonoBehaviour
{
    
    private static HubCameraManager _instance;
    public static HubCameraManager Instance
    {
        get { return _instance; }
    }

    [SerializeField] private Image fadeSquare;
    [SerializeField] private CinemachineCamera defaultCamera;
    [SerializeField] private CinemachineCamera zoomCamera;
    
    public bool currentlyZooming { get; private set; }
    private void Awake()
    {
        if (_instance != null && _instance != this) //singleton logic
        {
            Destroy(this.gameObject);
            return;
        }
        _instance = this;
    }

    public void ZoomToTransform(Transform target)
    {
        if (!currentlyZooming)
        {
            StartCoroutine(Zoom(target));
        }
    }

    private IEnumerator Zoom(Transform target)
    {
        currentlyZooming = true;
        var zoomCamPos = zoomCamera.transform.position;
        // Only x and y follow the target; the zoom camera keeps its own z depth.
        zoomCamera.transform.position = new Vector3(target.position.x, target.position.y, zoomCamPos.z);
        zoomCamera.Priority = 20;
        defaultCamera.Priority = 10;
        // Timeline from the start: the fade out runs from 0.5 s to 2.0 s, the cameras swap back at
        // 2.5 s while the screen is black, the fade in starts at 2.5 s, and the flag clears at 3.0
        // s, about 0.1 s before the fade in ends.
        yield return new WaitForSeconds(0.5f);
        FadeOut();
        yield return new WaitForSeconds(2f);
        defaultCamera.Priority = 20;
        zoomCamera.Priority = 10;

        FadeIn();
        yield return new WaitForSeconds(0.5f);
        currentlyZooming = false;
    }

    void FadeOut()
    {
        fadeSquare.gameObject.SetActive(true);
        LeanTween.alpha(fadeSquare.rectTransform, 1f, 1.5f).setEase(LeanTweenType.easeInOutQuad);
    }

    void FadeIn()
    {
        LeanTween.alpha(fadeSquare.rectTransform, 0f, 0.6f)
            .setEase(LeanTweenType.easeInOutQuad)
            .setOnComplete(() => { fadeSquare.gameObject.SetActive(false); });
    }
}
