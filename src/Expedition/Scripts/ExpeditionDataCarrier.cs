using UnityEngine;

/// <summary>
/// Carries the expedition area that the hub selected into the expedition scene.
/// </summary>
public class ExpeditionDataCarrier : MonoBehaviour
{
    private static ExpeditionDataCarrier _instance;
    public static ExpeditionDataCarrier Instance => _instance;

    [field: SerializeField] public ExpeditionAreaInfo SelectedAreaInfo { get; private set; }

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
}
