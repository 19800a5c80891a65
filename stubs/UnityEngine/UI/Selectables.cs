// Stand-in for Unity's UI controls (Selectable, Button, InputField, ScrollRect, LayoutElement): they keep what is set on them; a Button's onClick calls its listeners when invoked.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	/// <summary>
	/// The tints of a control in its states.
	/// </summary>
	public struct ColorBlock
	{
		public Color normalColor { get; set; }
		public Color disabledColor { get; set; }

		/// <summary>
		/// Unity's default tints: white, and grey at half alpha when disabled.
		/// </summary>
		public static ColorBlock defaultColorBlock
		{
			get
			{
				ColorBlock block = new ColorBlock();
				block.normalColor = new Color(1f, 1f, 1f, 1f);
				block.disabledColor = new Color(0.784f, 0.784f, 0.784f, 0.5f);
				return block;
			}
		}
	}

	/// <summary>
	/// Base of the controls the player can use.
	/// </summary>
	public class Selectable : MonoBehaviour
	{
		private bool _interactable = true;
		private ColorBlock _colors = ColorBlock.defaultColorBlock;

		public bool interactable
		{
			get { return _interactable; }
			set { _interactable = value; }
		}

		public ColorBlock colors
		{
			get { return _colors; }
			set { _colors = value; }
		}
	}

	/// <summary>
	/// A button: a click (the host's, through onClick.Invoke()) calls the onClick listeners.
	/// </summary>
	[UnityEngine.Internal.BlankWhenMissing]
	public class Button : Selectable
	{
		[Serializable]
		public class ButtonClickedEvent : UnityEvent
		{
		}

		private ButtonClickedEvent _onClick = new ButtonClickedEvent();

		public ButtonClickedEvent onClick
		{
			get { return _onClick; }
			set { _onClick = value; }
		}
	}

	/// <summary>
	/// A text field the player types in.
	/// </summary>
	[UnityEngine.Internal.BlankWhenMissing]
	public class InputField : Selectable
	{
		private string _text = "";

		public string text
		{
			get { return _text; }
			set { _text = value ?? ""; }
		}
	}

	/// <summary>
	/// A scrolling area; verticalNormalizedPosition 1 is the top, 0 the bottom.
	/// </summary>
	[UnityEngine.Internal.BlankWhenMissing]
	[RequireComponent(typeof(RectTransform))]
	public class ScrollRect : MonoBehaviour
	{
		private float _verticalNormalizedPosition = 1f;

		public float verticalNormalizedPosition
		{
			get { return _verticalNormalizedPosition; }
			set { _verticalNormalizedPosition = Mathf.Clamp01(value); }
		}
	}

	/// <summary>
	/// Sizes a layout asks for, for its element.
	/// </summary>
	[UnityEngine.Internal.BlankWhenMissing]
	public class LayoutElement : MonoBehaviour
	{
		private float _preferredHeight = -1f;

		public float preferredHeight
		{
			get { return _preferredHeight; }
			set { _preferredHeight = value; }
		}
	}
}
