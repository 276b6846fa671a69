// Stand-in for UnityEngine.MonoBehaviour (Unity engine): a script with its life cycle state and coroutines.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal bool awoken;
        /// <summary>
        /// Unity's public enabled property has no counterpart here; the engine sets this flag as it
        /// enables and disables.
        /// </summary>
        internal bool enabledState;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (destroyed || !gameObject.activeInHierarchy)
            {
                Debug.LogError($"Coroutine couldn't be started because the game object '{name}' is inactive!");
                return null;
            }
            Coroutine coroutine = new Coroutine(this, routine);
            Engine.coroutines.Add(coroutine);
            coroutine.Advance();
            return coroutine;
        }

        public void StopCoroutine(Coroutine routine)
        {
            routine?.Finish();
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine coroutine in Engine.coroutines.ToArray())
                if (coroutine.owner == this)
                    coroutine.Finish();
        }
    }
}
