// Stand-in for Unity's Canvas and CanvasGroup: they keep what is set on them; nothing is drawn.
using System;

namespace UnityEngine
{
	/// <summary>
	/// The root of a UI.
	/// </summary>
	[UnityEngine.Internal.BlankWhenMissing]
	public sealed class Canvas : Behaviour
	{
	}

	/// <summary>
	/// Input settings for a UI subtree.
	/// </summary>
	[UnityEngine.Internal.BlankWhenMissing]
	public sealed class CanvasGroup : Behaviour
	{
		private bool _interactable = true;
		private bool _blocksRaycasts = true;

		public bool interactable
		{
			get { return _interactable; }
			set { _interactable = value; }
		}

		public bool blocksRaycasts
		{
			get { return _blocksRaycasts; }
			set { _blocksRaycasts = value; }
		}
	}
}
