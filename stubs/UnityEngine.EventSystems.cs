// Stand-in for Unity's UnityEngine.EventSystems namespace: the pointer handler interfaces. The
// event system's part, delivering a tap, is StandIn.Engine.Tap.
namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public class PointerEventData { }
}
