// Stand-in of the game engine (Unity): the UI components that src/ uses.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text;
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public class Mask : MonoBehaviour
	{
		public bool showMaskGraphic = true;
	}

	public class Selectable : MonoBehaviour
	{
		public bool interactable = true;
		public Selectable selectOnDown;
		public Selectable FindSelectableOnDown() => selectOnDown;
	}

	public class Button : Selectable { }

	public class Toggle : Selectable
	{
		public bool isOn;
	}

	public class Scrollbar : Selectable
	{
		public int numberOfSteps;
		public float value;
	}

	public class InputField : Selectable
	{
		public bool isFocused { get; private set; }
		public void OnPointerClick(PointerEventData eventData) => isFocused = true;
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour
	{
		public static EventSystem current => System.Linq.Enumerable.FirstOrDefault(Engine.Active<EventSystem>(), e => e.enabled);
		public GameObject currentSelectedGameObject { get; private set; }
		/// <summary>
		/// Only stores the object here, whereas Unity's EventSystem also sends deselect and select
		/// events to the old and new selection.
		/// </summary>
		public void SetSelectedGameObject(GameObject selected, BaseEventData eventData) => currentSelectedGameObject = selected;
	}

	public class BaseEventData
	{
		public BaseEventData(EventSystem eventSystem) { }
	}

	public class PointerEventData : BaseEventData
	{
		public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
	}
}
