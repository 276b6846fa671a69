using UnityEngine;
using System;

/// <summary>
/// This script send out broadcasts for various UI-based actions. Use these to query UI changes.
/// </summary>
public class ExpUIEvents : MonoBehaviour
{
    private static ExpUIEvents _instance;

    /// <summary>
    /// Gets the global instance of the <see cref="ExpUIEvents"/> class.
    /// </summary>
    public static ExpUIEvents Instance
    {
        get
        {

            return _instance;
        }
    }

    #region Manager Events
    /// <summary>
    /// Action referencing when the tile has changed.
    /// </summary>
    public event Action OnTileChanged;
    #endregion

    void Awake()
    {
        // A duplicate destroys its GameObject and returns before touching _instance, so the first
        // copy stays global.
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        _instance = this;
    }

    #region Manager Notifiers
    /// <summary>
    /// Call this when the tile has switched.
    /// </summary>
    public void TileChanged()
    {
        // Has no effect when nothing is subscribed.
        OnTileChanged?.Invoke();
    }
    #endregion

}
