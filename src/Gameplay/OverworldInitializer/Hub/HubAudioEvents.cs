/*
 * Singleton that maps names to FMOD event references for the hub and plays them through
 * AudioManager. Awake turns the serialized inspector lists into dictionaries, so lookups only
 * succeed after it has run. Character sounds are keyed by character name and then by sound type,
 * while general sounds and music are keyed by their own name. Names that are not found are ignored
 * without error.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using FMOD;
using FMODUnity;
using System;

public class HubAudioEvents : MonoBehaviour
{
    private static HubAudioEvents _instance;
    public static HubAudioEvents Instance => _instance;

    private void Awake()
    {
        // Ensure singleton instance
        if (_instance != null && _instance != this)
        {
            Destroy(gameObject);
        }
        else
        {
            _instance = this;
        }

        // Initialize dictionaries from serialized data
        foreach (var characterBank in characterAudioData)
        {
            if (!characterSoundsDict.ContainsKey(characterBank.characterName))
            {
                characterSoundsDict[characterBank.characterName] = new Dictionary<string, FMODUnity.EventReference>();
            }

            foreach (var sound in characterBank.sounds)
            {
                // A repeated sound type, general sound name or music name overwrites the earlier
                // entry, so the last one in the list wins.
                characterSoundsDict[characterBank.characterName][sound.soundType] = sound.eventReference;
            }
        }

        foreach (var general in generalSoundsData)
        {
            generalSoundsDict[general.soundName] = general.eventReference;
        }

        foreach (var music in musicData)
        {
            musicDict[music.musicName] = music.eventReference;
        }
    }

    public IEnumerator InitializeNew()
    {
        // Needs a music entry named "Hub BKG" in musicData; without one, nothing plays.
        PlayMusic("Hub BKG");

        yield return null;
    }

    public IEnumerator InitializeRuntime()
    {
        yield return null;
    }

    // Play a character sound
    public void PlayCharacterSound(string characterName, string soundType)
    {
        if (characterSoundsDict.TryGetValue(characterName, out var characterSounds))
        {
            if (characterSounds.TryGetValue(soundType, out var eventReference))
            {
                // Only the sound type is passed as the name, so AudioManager receives no character
                // name.
                AudioManager.Instance.PlaySoloSound(soundType, eventReference);
            }
        }
    }

    public void PlayMusic(string songName)
    {
        if (musicDict.TryGetValue(songName, out var eventReference))
        {
            AudioManager.Instance.PlaySoloSound(songName, eventReference);
        }
    }

    public void PlaySound(string soundName)
    {
        if (generalSoundsDict.TryGetValue(soundName, out var eventReference))
        {
            AudioManager.Instance.PlaySoloSound(soundName, eventReference);
        }
    }


    /// <summary>
    /// Serializable so the inspector can edit the lists below; Awake copies them into the lookup
    /// dictionaries.
    /// </summary>
    [Serializable]
    public struct CharacterBank
    {
        public string characterName;
        public List<CharacterSounds> sounds;
    }

    [Serializable]
    public struct CharacterSounds
    {
        public string soundType;
        public EventReference eventReference;
    }

    [Serializable]
    public struct GeneralSounds
    {
        public string soundName;
        public EventReference eventReference;
    }

    [Serializable]
    public struct Music
    {
        public string musicName;
        public EventReference eventReference;
    }


    [SerializeField] List<GeneralSounds> generalSoundsData = new();
    private Dictionary<string, FMODUnity.EventReference> generalSoundsDict = new();

    [SerializeField] List<Music> musicData = new();
    private Dictionary<string, FMODUnity.EventReference> musicDict = new();

    [SerializeField] List<CharacterBank> characterAudioData = new();
    /// <summary>
    /// The outer key is the character name and the inner key is the sound type.
    /// </summary>
    private Dictionary<string, Dictionary<string, EventReference>> characterSoundsDict = new();
}
