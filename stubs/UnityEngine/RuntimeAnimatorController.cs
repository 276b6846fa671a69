// Stand-in for UnityEngine.RuntimeAnimatorController (Unity engine): a named placeholder; no animation clips.
namespace UnityEngine
{
    public class RuntimeAnimatorController : Object
    {
    }
}
