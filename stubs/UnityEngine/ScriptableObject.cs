// Stand-in for UnityEngine.ScriptableObject (Unity engine): a data asset, made with CreateInstance.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            T asset = (T)Activator.CreateInstance(typeof(T), true);
            Serialization.CreateLists(asset);
            return asset;
        }
    }
}
