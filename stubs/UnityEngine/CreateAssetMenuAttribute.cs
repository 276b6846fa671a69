// Stand-in for UnityEngine.CreateAssetMenuAttribute (Unity editor menu entry): no editor here.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class)]
    public class CreateAssetMenuAttribute : Attribute
    {
        public string fileName { get; set; }

        public string menuName { get; set; }
    }
}
