/*
 * Keeps the first instance across scene loads and destroys any later copy's object. Reads fall
 * back to the caller's default.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the game's state flags and values across scenes (e.g. "IsRuntime", "UnitIndexCount").
/// </summary>
public class GameManager : MonoBehaviour
{
    private static GameManager _instance;
    public static GameManager Instance => _instance;

    private Dictionary<string, object> states = new Dictionary<string, object>();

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

    public bool HasState(string key)
    {
        return states.ContainsKey(key);
    }

    public void SetState(string key, object value)
    {
        states[key] = value;
    }

    public T GetState<T>(string key, T defaultValue)
    {
        // A value of another type gives the default: a stored int read through GetState<float>
        // returns defaultValue, and so does a stored null.
        if (states.TryGetValue(key, out object value) && value is T state)
            return state;

        return defaultValue;
    }
}
