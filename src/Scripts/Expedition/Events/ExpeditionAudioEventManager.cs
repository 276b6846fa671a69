using FMODUnity;
using UnityEngine;

/// <summary>
/// Holds the global instance used for audio events in the expedition scene.
/// </summary>
public class ExpeditionAudioEventManager : MonoBehaviour
{
    private static ExpeditionAudioEventManager _instance;

    /// <summary>
    /// Gets the global instance of the <see cref="ExpeditionAudioEventManager"/> class.
    /// </summary>
    public static ExpeditionAudioEventManager Instance
    {
        get { return _instance; }
    }

    private void Awake()
    {
        // The first instance to wake stays global. Later copies destroy their GameObject.
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
        }
        else
        {
            _instance = this;
        }

    }
}
