// Stand-in for UnityEngine.GameObject (Unity engine): components, SetActive with activeSelf and activeInHierarchy,
// GetComponent, AddComponent and GetComponentInChildren.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly bool isAsset;
        internal bool persistent;

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
            transform.gameObject = this;
            this.components.Add(transform);
            isAsset = Engine.assetMode;
            if (!isAsset)
                Engine.objects.Add(this);
            foreach (Type type in components)
            {
                if (type != typeof(RectTransform))
                    AddComponent(type);
            }
        }

        public Transform transform { get; }

        public bool activeSelf { get; internal set; } = true;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            bool wasActive = activeInHierarchy;
            activeSelf = value;
            // A destroyed object only changes activeSelf here, where Unity throws
            // MissingReferenceException.
            if (isAsset || destroyed || Engine.building > 0)
                return;
            if (!wasActive && activeInHierarchy)
                Engine.Activate(this);
            else if (wasActive && !activeInHierarchy)
                Engine.Deactivate(this);
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                // Every component of a destroyed object is marked destroyed, so this gives null
                // there, where Unity throws MissingReferenceException.
                if (component is T found && !component.destroyed)
                    return found;
            }
            return default;
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component component in components)
            {
                if (component is T match && !component.destroyed)
                    found.Add(match);
            }
            return found.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy)
                return default;
            T found = GetComponent<T>();
            if (found != null)
                return found;
            foreach (Transform child in transform.children)
            {
                found = child.gameObject.GetComponentInChildren<T>();
                if (found != null)
                    return found;
            }
            return default;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            Serialization.CreateLists(component);
            components.Add(component);
            if (!isAsset && component is MonoBehaviour behaviour)
            {
                Engine.behaviours.Add(behaviour);
                if (Engine.building == 0 && activeInHierarchy)
                    Engine.Enable(behaviour);
            }
            return component;
        }
    }
}
