using UnityEngine;

[CreateAssetMenu(fileName = "New Resource", menuName = "Resource")]
public class Resource : ScriptableObject
{
    public string resourceName { get; private set; }
    public string resourceDescription { get; private set; }
}
