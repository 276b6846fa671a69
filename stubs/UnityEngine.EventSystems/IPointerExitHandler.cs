// Stand-in for UnityEngine.EventSystems.IPointerExitHandler (Unity event system).
namespace UnityEngine.EventSystems
{
    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }
}
