// Stand-in for Unity's uGUI (UnityEngine.UI) and UnityEngine.Events: the components keep their state and
// a button's onClick runs its listeners. Nothing is drawn. Not Unity itself.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			listeners.Add(call);
		}

		public void Invoke()
		{
			foreach (UnityAction call in listeners.ToArray()) {
				call();
			}
		}
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	/// <summary>
	/// A plain object held by each Graphic here; in Unity CanvasRenderer is a component of its own
	/// on the GameObject.
	/// </summary>
	public class CanvasRenderer
	{
		public Color color { get; private set; } = Color.white;

		public void SetColor(Color color)
		{
			this.color = color;
		}
	}

	public class Graphic : Behaviour
	{
		public Color color = Color.white;
		public CanvasRenderer canvasRenderer { get; } = new CanvasRenderer();
	}

	public class Image : Graphic
	{
		public Sprite sprite;

		public void SetNativeSize()
		{
			if (sprite != null) {
				RectTransform rt = (RectTransform)transform;
				rt.offsetMin = new Vector2(-sprite.rect.width / 2, -sprite.rect.height / 2);
				rt.offsetMax = new Vector2(sprite.rect.width / 2, sprite.rect.height / 2);
			}
		}
	}

	public class Text : Graphic
	{
		public string text;
		public Font font;
		public int fontSize;
		public TextAnchor alignment;
	}

	public class Outline : Behaviour
	{
		public Color effectColor;
	}

	public class Mask : Behaviour
	{
		public bool showMaskGraphic;
	}

	public struct SpriteState
	{
		public Sprite pressedSprite;
	}

	public class Selectable : Behaviour
	{
		public enum Transition
		{
			SpriteSwap
		}

		public bool interactable = true;
		public Transition transition;
		public SpriteState spriteState;
		public Image image;
	}

	public class Button : Selectable
	{
		public UnityEvent onClick { get; } = new UnityEvent();
	}
}
