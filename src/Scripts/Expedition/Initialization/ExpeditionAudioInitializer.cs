using FMODUnity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This script is the audio step of the expedition scene's initialization.
/// </summary>
public class ExpeditionAudioInitializer : MonoBehaviour
{
    public IEnumerator Initialize()
    {
        // Takes one frame and changes nothing.
        yield return null;
    }
}
