// Stand-in for UnityEngine.EventSystems.PointerEventData (Unity event system): the host makes one per click or hover.
namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Empty here; Unity's carries the pointer position, the button and the hovered objects.
    /// </summary>
    public class PointerEventData
    {
    }
}
