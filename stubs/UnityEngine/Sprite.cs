// Stand-in for UnityEngine.Sprite (Unity engine): a named placeholder; no pixels.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
