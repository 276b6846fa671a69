// Stand-in for UnityEngine.UI.Slider (Unity UI): its value.
namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        [SerializeField] private float m_Value;

        public float value
        {
            get => m_Value;
            set => m_Value = value;
        }
    }
}
