/*
 * Asset naming one resource type with a name and a description; loot drops pass it to
 * ResourceManager.AddResource.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "New Resource", menuName = "Resource")]
public class Resource : ScriptableObject
{
    [field: SerializeField] public string resourceName { get; private set; }
    [field: SerializeField] public string resourceDescription { get; private set; }
}
