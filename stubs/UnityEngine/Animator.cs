// Stand-in for UnityEngine.Animator (Unity engine): Play records the state; nothing is animated.
namespace UnityEngine
{
    public class Animator : MonoBehaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        public string currentState { get; private set; }

        public void Play(string stateName)
        {
            currentState = stateName;
        }
    }
}
