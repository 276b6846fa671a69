// Stand-in for UnityEngine.UI.Graphic (Unity UI): a UI element's color and RectTransform; nothing is drawn.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        [SerializeField] private Color m_Color = Color.white;

        public Color color
        {
            get => m_Color;
            set => m_Color = value;
        }

        /// <summary>
        /// This is null here for a plain Transform; Unity's Graphic always has a RectTransform.
        /// </summary>
        public RectTransform rectTransform => transform as RectTransform;
    }
}
