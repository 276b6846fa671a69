using UnityEngine;
using System;

/// <summary>
/// This script manages all events que from specific points of data.
/// </summary>
public class ExpEventHub : MonoBehaviour
{
    #region Initialization Events
    /// <summary>
    /// Action that signals that the players are able to move.
    /// </summary>
    public event Action OnReadyToMove;

    /// <summary>
    /// Action that checks if all initializers have finished.
    /// </summary>
    public event Action OnInitializationComplete;
    #endregion

    private static ExpEventHub _instance;

    /// <summary>
    /// Gets the global instance of the <see cref="ExpEventHub"/> class.
    /// </summary>
    public static ExpEventHub Instance
    {
        get { return _instance; }
    }

    private void Awake()
    {
        // The first instance to wake stays global. A later copy destroys its GameObject and
        // returns.
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        _instance = this;
    }

    #region Initialization Notifiers
    /// <summary>
    /// Call this when the a scene is done initializing. Triggered from the main initizlier.
    /// </summary>
    public void InitializationComplete()
    {
        // Raised once by ExpMainInitializer after the data, UI and audio steps have all finished.
        OnInitializationComplete?.Invoke();
    }

    /// <summary>
    /// Call this to say that the players are able to move.
    /// </summary>
    public void ReadyToMove()
    {
        OnReadyToMove?.Invoke();
    }
    #endregion

    public void TileChanged()
    {
        // UI listeners are notified before data listeners. Both Instances must exist, or this
        // throws.
        ExpUIEvents.Instance.TileChanged();
        ExpDataEvents.Instance.TileChanged();
    }


}
