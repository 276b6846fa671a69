// Stand-in for UnityEngine.Quaternion (Unity engine): rotations are not modelled, only the identity.
using System;

namespace UnityEngine
{
    [Serializable]
    public struct Quaternion
    {
        /// <summary>
        /// Unity's identity is (0, 0, 0, 1).
        /// </summary>
        public static Quaternion identity => new Quaternion();
    }
}
