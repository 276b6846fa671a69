// Stand-in for UnityEngine.Transform (Unity engine): parent and children, positions without rotation, scale, up.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps a parent and child hierarchy where world position adds up parent offsets only.
    /// </summary>
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Transform parent => parentTransform;

        public int childCount => children.Count;

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        public Vector3 up => new Vector3(0f, 1f, 0f);

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform newParent)
        {
            // Local position is kept, so the world position moves, unlike Unity's SetParent, which
            // keeps world position by default.
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
        }
    }
}
