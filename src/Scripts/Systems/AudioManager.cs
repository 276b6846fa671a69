using System.Collections.Generic;
using FMOD.Studio;
using FMODUnity;
using UnityEngine;

/// <summary>
/// Plays the FMOD events that the audio event classes pick. A solo sound has one playing instance per name.
/// </summary>
public class AudioManager : MonoBehaviour
{
    private static AudioManager _instance;
    public static AudioManager Instance => _instance;

    private Dictionary<string, EventInstance> soloInstances = new Dictionary<string, EventInstance>();

    private void Awake()
    {
        if (_instance != null && _instance != this)
        {
            Destroy(gameObject);
            return;
        }
        _instance = this;
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Stops the earlier instance of this name, if any, then starts a new instance of the event.
    /// </summary>
    public void PlaySoloSound(string soundName, EventReference eventReference)
    {
        if (soloInstances.TryGetValue(soundName, out EventInstance previous))
        {
            previous.stop(STOP_MODE.ALLOWFADEOUT);
            previous.release();
        }

        EventInstance instance = RuntimeManager.CreateInstance(eventReference);
        instance.start();
        soloInstances[soundName] = instance;
    }
}
