// Stand-in for UnityEngine.Camera (Unity engine): no rendering; a world point maps to the same screen point.
namespace UnityEngine
{
    public class Camera : MonoBehaviour
    {
        public static Camera main => FindAnyObjectByType<Camera>();

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return position;
        }
    }
}
