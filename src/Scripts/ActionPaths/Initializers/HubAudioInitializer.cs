/*
 * Runs the hub audio events' new-game setup and waits until it completes.
 */
using System.Collections;
using UnityEngine;

public class HubAudioInitializer : MonoBehaviour
{
    public IEnumerator InitializeNew()
    {
        yield return StartCoroutine(HubAudioEvents.Instance.InitializeNew());
    }
}
