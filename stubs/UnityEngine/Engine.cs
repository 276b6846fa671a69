// Stand-in for the Unity engine's player loop, as the host drives it (not part of Unity's API): the game clock and the frame step,
// scene loading by build index, the life cycle of scripts (Awake, OnEnable, Start, Update, OnDisable), coroutines and tweens.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Each Step adds a fixed 0.02 seconds to Clock, while Unity's frame time follows real
        /// time.
        /// </summary>
        private const float FrameTime = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static int building;
        internal static bool assetMode;
        internal static int? sceneToLoad;

        private static readonly Dictionary<int, Action> sceneBuilders = new Dictionary<int, Action>();
        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        internal static double Clock { get; private set; }

        internal static int FrameCount { get; private set; }

        /// <summary>
        /// Errors printed since the last Reset: exceptions in callbacks and routines, and Debug.LogError.
        /// </summary>
        public static int Errors { get; internal set; }

        public static IEnumerable<GameObject> RootObjects => objects.Where(gameObject => gameObject.transform.parent == null).ToList();

        public static void RegisterScene(int buildIndex, Action build)
        {
            sceneBuilders[buildIndex] = build;
        }

        /// <summary>
        /// Builds an asset (a prefab): objects made by build are kept out of every scene and never run.
        /// </summary>
        public static GameObject Asset(Func<GameObject> build)
        {
            assetMode = true;
            try
            {
                return build();
            }
            finally
            {
                assetMode = false;
            }
        }

        public static void Step()
        {
            FrameCount++;
            Clock += FrameTime;
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.enabledState && !behaviour.started && !behaviour.destroyed)
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
            // Only Start and Update are sent in a frame here; Unity also sends FixedUpdate and
            // LateUpdate.
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.started && behaviour.enabledState && !behaviour.destroyed)
                    Send(behaviour, "Update");
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
                coroutine.Resume();
            LeanTween.Advance(Clock);
            EndOfFrame();
        }

        public static void Run(float seconds)
        {
            double end = Clock + seconds - 0.0001;
            while (Clock < end)
                Step();
        }

        /// <summary>
        /// Runs a host call into the game (a click, a hover) as Unity's event system does: an exception is printed as an error.
        /// </summary>
        public static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                LogException(exception);
            }
        }

        public static void Reset()
        {
            foreach (GameObject gameObject in objects)
            {
                gameObject.destroyed = true;
                gameObject.components.ForEach(component => component.destroyed = true);
            }
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            destroyQueue.Clear();
            LeanTween.Clear();
            sceneBuilders.Clear();
            sceneToLoad = null;
            building = 0;
            Clock = 0;
            FrameCount = 0;
            Errors = 0;
        }

        internal static void LogException(Exception exception)
        {
            if (exception is TargetInvocationException invocation && invocation.InnerException != null)
                exception = invocation.InnerException;
            Debug.LogError(exception.GetType().Name + ": " + exception.Message + "\n" + exception.StackTrace);
        }

        internal static void Activate(GameObject gameObject)
        {
            foreach (Component component in gameObject.components.ToArray())
            {
                if (component is MonoBehaviour behaviour && gameObject.activeInHierarchy)
                    Enable(behaviour);
            }
            foreach (Transform child in gameObject.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf && gameObject.activeInHierarchy)
                    Activate(child.gameObject);
            }
        }

        internal static void Enable(MonoBehaviour behaviour)
        {
            if (behaviour.destroyed)
                return;
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                Send(behaviour, "Awake");
            }
            if (!behaviour.enabledState && !behaviour.destroyed && behaviour.gameObject.activeInHierarchy)
            {
                behaviour.enabledState = true;
                Send(behaviour, "OnEnable");
            }
        }

        internal static void Deactivate(GameObject gameObject)
        {
            foreach (Component component in gameObject.components.ToArray())
            {
                if (component is MonoBehaviour behaviour)
                    Disable(behaviour);
            }
            foreach (Transform child in gameObject.transform.children.ToArray())
                Deactivate(child.gameObject);
        }

        private static void Disable(MonoBehaviour behaviour)
        {
            if (!behaviour.enabledState)
                return;
            behaviour.enabledState = false;
            behaviour.StopAllCoroutines();
            Send(behaviour, "OnDisable");
        }

        private static void Send(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = FindMessage(behaviour.GetType(), message);
            if (method == null)
                return;
            Guard(() =>
            {
                // Any message that returns IEnumerator is run as a coroutine here, Awake, OnEnable
                // and Update included; Unity does this for Start but not for those.
                if (method.Invoke(behaviour, null) is IEnumerator routine)
                    behaviour.StartCoroutine(routine);
            });
        }

        private static MethodInfo FindMessage(Type type, string message)
        {
            if (messages.TryGetValue((type, message), out MethodInfo found))
                return found;
            for (Type current = type; found == null && current != typeof(MonoBehaviour); current = current.BaseType)
                found = current.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            messages[(type, message)] = found;
            return found;
        }

        private static void EndOfFrame()
        {
            DestroyQueued();
            if (sceneToLoad is int buildIndex)
            {
                sceneToLoad = null;
                LoadScene(buildIndex);
                DestroyQueued();
            }
        }

        private static void DestroyQueued()
        {
            while (destroyQueue.Count > 0)
            {
                Object[] queued = destroyQueue.ToArray();
                destroyQueue.Clear();
                foreach (Object obj in queued)
                    DestroyNow(obj);
            }
        }

        /// <summary>
        /// No OnDestroy message is sent here, while Unity sends OnDestroy to each destroyed script
        /// that was awoken.
        /// </summary>
        private static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
                return;
            if (obj is Component component)
            {
                if (component is MonoBehaviour behaviour)
                {
                    Disable(behaviour);
                    behaviours.Remove(behaviour);
                }
                component.destroyed = true;
                component.gameObject.components.Remove(component);
                return;
            }
            GameObject gameObject = (GameObject)obj;
            if (gameObject.activeInHierarchy)
                Deactivate(gameObject);
            gameObject.transform.SetParent(null);
            MarkDestroyed(gameObject);
        }

        private static void MarkDestroyed(GameObject gameObject)
        {
            gameObject.destroyed = true;
            objects.Remove(gameObject);
            foreach (Component component in gameObject.components)
            {
                component.destroyed = true;
                if (component is MonoBehaviour behaviour)
                    behaviours.Remove(behaviour);
            }
            foreach (Transform child in gameObject.transform.children)
                MarkDestroyed(child.gameObject);
        }

        private static void LoadScene(int buildIndex)
        {
            foreach (GameObject root in RootObjects)
            {
                if (!root.persistent)
                    DestroyNow(root);
            }
            int kept = objects.Count;
            building++;
            try
            {
                sceneBuilders[buildIndex]();
            }
            finally
            {
                building--;
            }
            foreach (GameObject root in objects.Skip(kept).Where(gameObject => gameObject.transform.parent == null).ToList())
            {
                if (root.activeInHierarchy)
                    Activate(root);
            }
        }
    }
}
