using System;
using System.Collections.Generic;
using FMODUnity;
using UnityEngine;

/// <summary>
/// This script references the various FMOD events used in the battle scene. It provides functions that can be referenced by systems in the battle scene.
/// All these functions do is play an audio event when these buttons are pressed. 
/// </summary>
public class BatAudioEvents : MonoBehaviour
{

    /// <summary>
    /// Serializable so lists of these can be edited in the inspector and stored with the component.
    /// </summary>
    [Serializable]
    public struct BattleMusic
    {
        public string musicName;
        public EventReference eventReference;
    }

    [Serializable]
    public struct SingleTargetAbilityBank
    {
        public string abilityName;
        public List<SingleTargetAbilitySounds> sounds;
    }

    [Serializable]
    public struct SingleTargetAbilitySounds
    {
        public string soundName;
        public EventReference eventReference;
    }

    [SerializeField] private List<SingleTargetAbilitySounds> singleTargetAbilitySoundsData = new List<SingleTargetAbilitySounds> { };
    private Dictionary<string, EventReference> singleTargetAbilitySoundsDict = new Dictionary<string, EventReference>();

    [SerializeField] private List<BattleMusic> battleMusicData = new List<BattleMusic> { };
    private Dictionary<string, EventReference> battleMusicDict = new Dictionary<string, EventReference>();

    private static BatAudioEvents _instance;

    /// <summary>
    /// Gets the global instance of the <see cref="BatAudioEvents"/> class.
    /// </summary>
    public static BatAudioEvents Instance
    {
        get { return _instance; }
    }

    private void Awake()
    {
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
        }
        else
        {
            _instance = this;
        }

        // Uses indexer assignment rather than Add, so a repeated name does not throw. The later
        // list entry replaces the earlier one.
        foreach (SingleTargetAbilitySounds data in singleTargetAbilitySoundsData)
        {
            singleTargetAbilitySoundsDict[data.soundName] = data.eventReference;
        }

        // Same rule for music: the last entry with a given name wins.
        foreach (BattleMusic data in battleMusicData)
        {
            battleMusicDict[data.musicName] = data.eventReference;
        }
    }

    /// <summary>
    /// Plays a single target ability sound local to the unit, and to the track playback bus.
    /// </summary>
    public void PlaySingleTargetAbilitySound(string soundName)
    {
        // Names missing from the list are ignored and play nothing.
        if (singleTargetAbilitySoundsDict.TryGetValue(soundName, out EventReference eventReference))
        {
            AudioManager.Instance.PlaySoloSound(soundName, eventReference);
        }
    }

}
