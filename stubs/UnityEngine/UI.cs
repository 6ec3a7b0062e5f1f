// Stand-in for Unity's UI (UnityEngine.UI Text and Image) and event system (UnityEngine.EventSystems
// PointerEventData, IDragHandler, IPointerUpHandler): they keep their values; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}

	public class Image : MonoBehaviour
	{
		public Color color = new Color(1f, 1f, 1f, 1f);

		public Sprite sprite;
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
		public Vector2 position;
	}

	public interface IDragHandler
	{
		void OnDrag(PointerEventData eventData);
	}

	public interface IPointerUpHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}
}
