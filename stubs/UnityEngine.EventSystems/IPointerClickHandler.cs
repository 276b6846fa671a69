// Stand-in for UnityEngine.EventSystems.IPointerClickHandler (Unity event system).
namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}
