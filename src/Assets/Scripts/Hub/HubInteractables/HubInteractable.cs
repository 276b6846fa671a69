/*
 * Base for hub buildings. Interact starts an entry sequence that runs only one at a time: it calls
 * Entering, waits 2.5 seconds, shows the overlay if one is set, clears the busy flag and then
 * calls Entered.
 */
using System.Collections;
using UnityEngine;

public abstract class HubInteractable : MonoBehaviour
{
    [SerializeField] protected GameObject overlay;

    bool isInteracting;

    protected abstract void Entering();
    protected abstract void Entered();

    private void OnEnable()
    {
        // Unity stops coroutines when the object is deactivated, so this clears a flag that could
        // otherwise stay stuck true.
        isInteracting = false;
    }

    public void Interact()
    {
        if (!isInteracting) 
        {
            isInteracting = true;
            StartCoroutine(BeginEntering());
        }
    }

    protected IEnumerator BeginEntering()
    {
        Entering();

        yield return new WaitForSeconds(2.5f);

        if (overlay != null)
            overlay.SetActive(true);

        isInteracting = false;

        Entered();
    }
}
