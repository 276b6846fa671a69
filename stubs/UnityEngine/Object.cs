// Stand-in for UnityEngine.Object (Unity engine): a destroyed object equals null, Destroy takes effect at the end of the frame,
// Instantiate clones a hierarchy with its serialized fields, DontDestroyOnLoad and FindAnyObjectByType.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static bool operator ==(Object a, Object b)
        {
            if (b is null)
                return a is null || a.destroyed;
            if (a is null)
                return b.destroyed;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Equals is plain reference identity here, so a destroyed object does not Equals null.
        /// Unity's Equals treats a destroyed object as equal to null, as == does.
        /// </summary>
        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static void Destroy(Object obj)
        {
            if (obj != null)
                Engine.destroyQueue.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
            // Marks any object, child or root, as persistent; Unity applies DontDestroyOnLoad only
            // to root objects.
            gameObject.persistent = true;
        }

        public static T FindAnyObjectByType<T>() where T : Object
        {
            foreach (GameObject gameObject in Engine.objects)
            {
                if (gameObject.destroyed || !gameObject.activeInHierarchy)
                    continue;
                foreach (Component component in gameObject.components)
                {
                    if (component is T found && !component.destroyed)
                        return found;
                }
            }
            return null;
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return Clone(original, parent, null);
        }

        /// <summary>
        /// The rotation argument is ignored in this stub; Unity gives the clone that rotation.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return Clone(original, parent, position);
        }

        private static T Clone<T>(T original, Transform parent, Vector3? position) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(object)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            Engine.building++;
            GameObject root = CloneTree(source, parent, map);
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component component && !(component is Transform))
                    Serialization.Copy(component, pair.Value, map);
            }
            root.name = source.name + "(Clone)";
            if (position.HasValue)
                root.transform.position = position.Value;
            Engine.building--;
            if (Engine.building == 0 && root.activeInHierarchy)
                Engine.Activate(root);
            return (T)map[original];
        }

        private static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name, source.transform is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes);
            copy.activeSelf = source.activeSelf;
            copy.transform.SetParent(parent);
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localScale = source.transform.localScale;
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component component in source.components)
            {
                if (!(component is Transform))
                    map[component] = copy.AddComponent(component.GetType());
            }
            foreach (Transform child in source.transform.children)
                CloneTree(child.gameObject, copy.transform, map);
            return copy;
        }
    }
}
