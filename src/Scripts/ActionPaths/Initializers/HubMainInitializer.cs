/*
 * Drives hub scene setup once from Start and picks the new-game path or the reload path from the
 * GameManager state "IsRuntime". Each sub-initializer is a component on this same GameObject, and
 * each runs to completion before the next starts. Afterwards the whole GameObject destroys itself.
 */
using System.Collections;
using UnityEngine;

public class HubMainInitializer : MonoBehaviour
{
    private IEnumerator Start()
    {
        if (GameManager.Instance.HasState("IsRuntime"))
        {
            yield return StartCoroutine(InitializeRuntime());
        }
        else
        {
            yield return StartCoroutine(InitializeNew());
            // The flag is set only after new-game setup completes, so later hub loads take the
            // reload path.
            GameManager.Instance.SetState("IsRuntime", true);
        }
        Destroy(gameObject);
    }

    private IEnumerator InitializeNew()
    {
        yield return StartCoroutine(GetComponent<HubDataInitializer>().InitializeNew());
        yield return StartCoroutine(GetComponent<HubUIInitializer>().InitializeNew());
        yield return StartCoroutine(GetComponent<HubAudioInitializer>().InitializeNew());

    }

    private IEnumerator InitializeRuntime()
    {
        yield return StartCoroutine(GetComponent<HubDataInitializer>().InitializeRuntime());
        yield return StartCoroutine(GetComponent<HubUIInitializer>().InitializeRuntime());
    }
}
