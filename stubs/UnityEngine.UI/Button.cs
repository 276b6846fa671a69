// Stand-in for UnityEngine.UI.Button (Unity UI): onClick and interactable; the host passes clicks on.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        [SerializeField] private bool m_Interactable = true;

        public UnityEvent onClick { get; } = new UnityEvent();

        public bool interactable
        {
            get => m_Interactable;
            set => m_Interactable = value;
        }
    }
}
