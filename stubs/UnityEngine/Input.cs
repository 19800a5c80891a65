// Stand-in for Unity's Input: the host's touches and key presses, one frame each.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began = 0,
		Moved = 1,
		Ended = 3,
		Canceled = 4
	}

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
	}

	/// <summary>Keys the host can press (values as Unity's).</summary>
	public enum KeyCode
	{
		Escape = 27
	}

	/// <summary>
	/// Touch 0 and keys as the host queued them: each queued touch is the one touch of one frame
	/// (touchCount 1 then, 0 in frames without); keys pressed are down for the next frame.
	/// </summary>
	public static class Input
	{
		private static readonly Queue<Touch> _queuedTouches = new Queue<Touch>();
		private static readonly HashSet<KeyCode> _queuedKeys = new HashSet<KeyCode>();
		private static readonly HashSet<KeyCode> _keysDown = new HashSet<KeyCode>();
		private static Touch[] _touches = new Touch[0];
		private static Vector2 _lastTouchPosition;

		internal static void Reset()
		{
			_queuedTouches.Clear();
			_queuedKeys.Clear();
			_keysDown.Clear();
			_touches = new Touch[0];
			_lastTouchPosition = Vector2.zero;
		}

		internal static void QueueTouch(TouchPhase phase, Vector2 position)
		{
			Touch touch = new Touch();
			touch.fingerId = 0;
			touch.phase = phase;
			touch.position = position;
			touch.tapCount = 1;
			_queuedTouches.Enqueue(touch);
		}

		internal static void QueueKey(KeyCode key)
		{
			_queuedKeys.Add(key);
		}

		internal static void BeginFrame()
		{
			_keysDown.Clear();
			_keysDown.UnionWith(_queuedKeys);
			_queuedKeys.Clear();
			if (_queuedTouches.Count > 0)
			{
				Touch touch = _queuedTouches.Dequeue();
				touch.deltaPosition = touch.phase == TouchPhase.Began ? Vector2.zero : touch.position - _lastTouchPosition;
				touch.deltaTime = Time.unscaledDeltaTime;
				_lastTouchPosition = touch.position;
				_touches = new[] { touch };
			}
			else
			{
				_touches = new Touch[0];
			}
		}

		public static int touchCount
		{
			get { return _touches.Length; }
		}

		public static Touch GetTouch(int index)
		{
			if (index < 0 || index >= _touches.Length)
			{
				throw new UnityException("Index out of bounds.");
			}
			return _touches[index];
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return _keysDown.Contains(key);
		}
	}
}
