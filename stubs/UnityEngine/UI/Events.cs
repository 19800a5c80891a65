// Stand-in for Unity's UnityEngine.Events: events that hold listeners and call them when invoked.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	/// <summary>
	/// Listeners called in the order they were added.
	/// </summary>
	[Serializable]
	public class UnityEvent
	{
		private readonly List<UnityAction> _listeners = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			_listeners.Add(call);
		}

		public void Invoke()
		{
			foreach (UnityAction listener in _listeners.ToArray())
			{
				listener();
			}
		}
	}
}
