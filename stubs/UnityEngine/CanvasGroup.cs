// Stand-in for UnityEngine.CanvasGroup (Unity engine).
namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's CanvasGroup, this one is a MonoBehaviour.
    /// </summary>
    public class CanvasGroup : MonoBehaviour
    {
        [SerializeField] private float m_Alpha = 1f;
        [SerializeField] private bool m_BlocksRaycasts = true;

        public float alpha
        {
            get => m_Alpha;
            set => m_Alpha = value;
        }

        public bool blocksRaycasts
        {
            get => m_BlocksRaycasts;
            set => m_BlocksRaycasts = value;
        }
    }
}
