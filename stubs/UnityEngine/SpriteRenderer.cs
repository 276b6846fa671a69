// Stand-in for UnityEngine.SpriteRenderer (Unity engine): nothing is drawn.
namespace UnityEngine
{
    public class SpriteRenderer : MonoBehaviour
    {
        public bool flipX { get; set; }
    }
}
