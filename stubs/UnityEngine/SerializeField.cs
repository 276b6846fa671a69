// Stand-in for UnityEngine.SerializeField (Unity engine): marks a field that Unity's serializer keeps.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
