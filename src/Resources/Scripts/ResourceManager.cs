using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the amounts of the resources the player owns, such as the loot that enemies drop.
/// </summary>
public class ResourceManager : MonoBehaviour
{
    private static ResourceManager _instance;
    public static ResourceManager Instance => _instance;

    private Dictionary<Resource, int> ownedResources = new Dictionary<Resource, int>();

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

    public void AddResource(Resource resource, int amount)
    {
        ownedResources.TryGetValue(resource, out int owned);
        ownedResources[resource] = owned + amount;
        Debug.Log($"{resource.name}: +{amount} ({ownedResources[resource]} owned)");
    }
}
