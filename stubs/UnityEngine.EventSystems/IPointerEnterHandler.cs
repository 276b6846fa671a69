// Stand-in for UnityEngine.EventSystems.IPointerEnterHandler (Unity event system).
namespace UnityEngine.EventSystems
{
    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }
}
