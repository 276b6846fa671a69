/*
 * Exposes one parameterless OnTileChanged event on a scene singleton for expedition code.
 * TileChanged raises it and does nothing when nothing has subscribed.
 */
using System;
using UnityEngine;

public class ExpDataEvents : MonoBehaviour
{
    private static ExpDataEvents _instance; //singleton

    public static ExpDataEvents Instance
    {
        get { return _instance; }
    }

    public event Action OnTileChanged;

    void Awake()
    {
        if (_instance != null && _instance != this) //singleton logic
        {
            Destroy(this.gameObject);
            return;
        }

        _instance = this;
    }

    public void TileChanged()
    {
        OnTileChanged?.Invoke();
    }
}
