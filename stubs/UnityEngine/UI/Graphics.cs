// Stand-in for Unity's UI graphics (Graphic, MaskableGraphic, Text, Image): they keep what is set on them; nothing is drawn.
using System;

namespace UnityEngine.UI
{
	/// <summary>
	/// Base of the UI graphics: a colour on a RectTransform.
	/// </summary>
	[RequireComponent(typeof(RectTransform))]
	public abstract class Graphic : MonoBehaviour
	{
		private Color _color = Color.white;

		public virtual Color color
		{
			get { return _color; }
			set { _color = value; }
		}

		public RectTransform rectTransform
		{
			get { return transform as RectTransform; }
		}

		/// <summary>
		/// Fades the drawn alpha to the value; nothing is drawn, so it takes no time here.
		/// </summary>
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
		}
	}

	public abstract class MaskableGraphic : Graphic
	{
	}

	/// <summary>
	/// A UI text.
	/// </summary>
	[UnityEngine.Internal.BlankWhenMissing]
	public class Text : MaskableGraphic
	{
		private string _text = "";
		private int _fontSize = 14;

		public virtual string text
		{
			get { return _text; }
			set { _text = value ?? ""; }
		}

		public int fontSize
		{
			get { return _fontSize; }
			set { _fontSize = value; }
		}
	}

	/// <summary>
	/// A UI image: a sprite, filled to fillAmount.
	/// </summary>
	[UnityEngine.Internal.BlankWhenMissing]
	public class Image : MaskableGraphic
	{
		private Sprite _sprite;
		private float _fillAmount = 1f;

		public Sprite sprite
		{
			get { return _sprite; }
			set { _sprite = value; }
		}

		public float fillAmount
		{
			get { return _fillAmount; }
			set { _fillAmount = Mathf.Clamp01(value); }
		}
	}
}
