// Stand-in for Unity's coroutines, yield instructions, async operations and Invoke.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	/// <summary>Resumes once this many seconds of scaled time have passed.</summary>
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float _seconds;

		public WaitForSeconds(float seconds)
		{
			_seconds = seconds;
		}
	}

	/// <summary>Resumes at the end of the frame, after LateUpdate.</summary>
	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	/// <summary>Resumes after the next round of FixedUpdate and physics.</summary>
	public sealed class WaitForFixedUpdate : YieldInstruction
	{
	}

	/// <summary>A yield that waits while <see cref="keepWaiting"/> is true.</summary>
	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }

		public object Current
		{
			get { return null; }
		}

		public bool MoveNext()
		{
			return keepWaiting;
		}

		public void Reset()
		{
		}
	}

	/// <summary>
	/// A background operation (a scene load); yielding it waits until it is done.
	/// </summary>
	public class AsyncOperation : YieldInstruction
	{
		internal float _progress;
		internal bool _isDone;
		internal int _sceneIndex = -1;

		public AsyncOperation()
		{
			allowSceneActivation = true;
		}

		public bool isDone
		{
			get { return _isDone; }
		}

		/// <summary>Up to 0.9 while loading; 1 once the scene is activated.</summary>
		public float progress
		{
			get { return _progress; }
		}

		/// <summary>While false, a scene load stops at 0.9 without activating.</summary>
		public bool allowSceneActivation { get; set; }

		internal static AsyncOperation Done()
		{
			AsyncOperation op = new AsyncOperation();
			op._progress = 1f;
			op._isDone = true;
			return op;
		}
	}

	/// <summary>
	/// A running coroutine: a stack of enumerators (a yielded IEnumerator runs nested) owned by the
	/// MonoBehaviour it was started on.
	/// </summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal enum Wait
		{
			None,
			NextFrame,
			Seconds,
			EndOfFrame,
			FixedUpdate,
			Until,
			Coroutine
		}

		internal readonly MonoBehaviour _owner;
		internal readonly IEnumerator _root;
		internal readonly string _methodName;
		internal readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
		internal readonly List<Coroutine> _waiters = new List<Coroutine>();
		internal bool _finished;
		internal Wait _wait;
		internal int _resumeFrame;
		internal double _resumeTime;
		internal Func<bool> _until;

		internal Coroutine(MonoBehaviour owner, IEnumerator root, string methodName)
		{
			_owner = owner;
			_root = root;
			_methodName = methodName;
			_stack.Push(root);
		}
	}

	/// <summary>
	/// Runs coroutines at the points of the frame Unity resumes them.
	/// </summary>
	internal static class CoroutineScheduler
	{
		private static readonly List<Coroutine> _running = new List<Coroutine>();
		private static readonly List<Coroutine> _endOfFrame = new List<Coroutine>();
		private static readonly List<Coroutine> _fixed = new List<Coroutine>();
		private static readonly Dictionary<MonoBehaviour, List<Coroutine>> _byOwner = new Dictionary<MonoBehaviour, List<Coroutine>>(ReferenceComparer.Instance);

		private sealed class ReferenceComparer : IEqualityComparer<MonoBehaviour>
		{
			public static readonly ReferenceComparer Instance = new ReferenceComparer();

			public bool Equals(MonoBehaviour a, MonoBehaviour b)
			{
				return ReferenceEquals(a, b);
			}

			public int GetHashCode(MonoBehaviour o)
			{
				return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o);
			}
		}

		public static void Reset()
		{
			_running.Clear();
			_endOfFrame.Clear();
			_fixed.Clear();
			_byOwner.Clear();
		}

		/// <summary>
		/// Starts a coroutine: it runs at once up to its first yield. Refused (logged, null) on an
		/// inactive GameObject, as Unity does.
		/// </summary>
		public static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null)
			{
				throw new NullReferenceException("routine is null");
			}
			if (!owner.IsAlive || !owner._gameObject._activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine(owner, routine, methodName);
			List<Coroutine> list;
			if (!_byOwner.TryGetValue(owner, out list))
			{
				list = new List<Coroutine>();
				_byOwner[owner] = list;
			}
			list.Add(co);
			_running.Add(co);
			Advance(co);
			return co;
		}

		/// <summary>
		/// Runs the coroutine until it yields something to wait for, or ends.
		/// </summary>
		private static void Advance(Coroutine co)
		{
			co._wait = Coroutine.Wait.None;
			while (!co._finished)
			{
				IEnumerator top = co._stack.Peek();
				bool moved;
				try
				{
					moved = top.MoveNext();
				}
				catch (Exception e)
				{
					EngineHost.LogException(e);
					Finish(co);
					return;
				}
				if (co._finished)
				{
					return;
				}
				if (!moved)
				{
					co._stack.Pop();
					if (co._stack.Count == 0)
					{
						Finish(co);
						return;
					}
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator nested && !(y is CustomYieldInstruction))
				{
					co._stack.Push(nested);
					continue;
				}
				SetWait(co, y);
				return;
			}
		}

		private static void SetWait(Coroutine co, object y)
		{
			co._resumeFrame = Time.frameCount + 1;
			if (y is WaitForSeconds w)
			{
				co._wait = Coroutine.Wait.Seconds;
				co._resumeTime = Time._time + w._seconds;
			}
			else if (y is WaitForEndOfFrame)
			{
				co._wait = Coroutine.Wait.EndOfFrame;
				_endOfFrame.Add(co);
			}
			else if (y is WaitForFixedUpdate)
			{
				co._wait = Coroutine.Wait.FixedUpdate;
				_fixed.Add(co);
			}
			else if (y is Coroutine other)
			{
				if (other._finished)
				{
					co._wait = Coroutine.Wait.NextFrame;
				}
				else
				{
					co._wait = Coroutine.Wait.Coroutine;
					other._waiters.Add(co);
				}
			}
			else if (y is AsyncOperation op)
			{
				co._wait = Coroutine.Wait.Until;
				co._until = () => op.isDone;
			}
			else if (y is CustomYieldInstruction custom)
			{
				co._wait = Coroutine.Wait.Until;
				co._until = () => !custom.keepWaiting;
			}
			else
			{
				co._wait = Coroutine.Wait.NextFrame;
			}
		}

		private static void Finish(Coroutine co)
		{
			if (co._finished)
			{
				return;
			}
			co._finished = true;
			co._wait = Coroutine.Wait.None;
			List<Coroutine> list;
			if (_byOwner.TryGetValue(co._owner, out list))
			{
				list.Remove(co);
				if (list.Count == 0)
				{
					_byOwner.Remove(co._owner);
				}
			}
			if (co._waiters.Count > 0)
			{
				Coroutine[] waiters = co._waiters.ToArray();
				co._waiters.Clear();
				foreach (Coroutine w in waiters)
				{
					if (!w._finished && w._wait == Coroutine.Wait.Coroutine)
					{
						Advance(w);
					}
				}
			}
		}

		/// <summary>
		/// After Update: coroutines that yielded null, WaitForSeconds whose time has come, and those
		/// waiting on an operation, another coroutine's end or a custom condition.
		/// </summary>
		public static void ResumeAfterUpdate()
		{
			int frame = Time.frameCount;
			int count = _running.Count;
			for (int i = 0; i < count; i++)
			{
				Coroutine co = _running[i];
				if (co._finished || co._resumeFrame > frame)
				{
					continue;
				}
				bool due;
				switch (co._wait)
				{
					case Coroutine.Wait.NextFrame:
						due = true;
						break;
					case Coroutine.Wait.Seconds:
						due = Time._time >= co._resumeTime - 1e-6;
						break;
					case Coroutine.Wait.Until:
						due = co._until();
						break;
					default:
						due = false;
						break;
				}
				if (due)
				{
					Advance(co);
				}
			}
			_running.RemoveAll(c => c._finished);
		}

		public static void ResumeEndOfFrame()
		{
			ResumeList(_endOfFrame, Coroutine.Wait.EndOfFrame);
		}

		public static void ResumeFixed()
		{
			ResumeList(_fixed, Coroutine.Wait.FixedUpdate);
		}

		private static void ResumeList(List<Coroutine> list, Coroutine.Wait kind)
		{
			if (list.Count == 0)
			{
				return;
			}
			Coroutine[] batch = list.ToArray();
			list.Clear();
			foreach (Coroutine co in batch)
			{
				if (!co._finished && co._wait == kind)
				{
					Advance(co);
				}
			}
		}

		public static void Stop(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null)
			{
				return;
			}
			StopWhere(owner, c => ReferenceEquals(c._root, routine));
		}

		public static void Stop(MonoBehaviour owner, Coroutine routine)
		{
			if (routine == null)
			{
				return;
			}
			StopWhere(owner, c => ReferenceEquals(c, routine));
		}

		/// <summary>
		/// Stops the coroutines started on the owner with StartCoroutine(methodName).
		/// </summary>
		public static void Stop(MonoBehaviour owner, string methodName)
		{
			StopWhere(owner, c => c._methodName == methodName);
		}

		public static void StopAll(MonoBehaviour owner)
		{
			StopWhere(owner, c => true);
		}

		private static void StopWhere(MonoBehaviour owner, Predicate<Coroutine> match)
		{
			List<Coroutine> list;
			if (!_byOwner.TryGetValue(owner, out list))
			{
				return;
			}
			foreach (Coroutine co in list.ToArray())
			{
				if (match(co))
				{
					Finish(co);
				}
			}
		}
	}

	/// <summary>
	/// Invoke and InvokeRepeating: methods called by name after a delay in scaled time.
	/// </summary>
	internal static class InvokeScheduler
	{
		private sealed class Entry
		{
			public MonoBehaviour Owner;
			public string Name;
			public double Due;
			public float Repeat;
			public bool Cancelled;
		}

		private static readonly List<Entry> _entries = new List<Entry>();

		public static void Reset()
		{
			_entries.Clear();
		}

		public static void Add(MonoBehaviour owner, string name, float time, float repeatRate)
		{
			_entries.Add(new Entry { Owner = owner, Name = name, Due = Time._time + time, Repeat = repeatRate });
		}

		public static void Cancel(MonoBehaviour owner, string name)
		{
			foreach (Entry e in _entries)
			{
				if (ReferenceEquals(e.Owner, owner) && (name == null || e.Name == name))
				{
					e.Cancelled = true;
				}
			}
			_entries.RemoveAll(e => e.Cancelled);
		}

		/// <summary>
		/// Calls what is due (once per frame for a repeating one), after Update.
		/// </summary>
		public static void Run()
		{
			if (_entries.Count == 0)
			{
				return;
			}
			foreach (Entry e in _entries.ToArray())
			{
				if (e.Cancelled || Time._time < e.Due - 1e-6)
				{
					continue;
				}
				if (!e.Owner.IsAlive)
				{
					e.Cancelled = true;
					continue;
				}
				if (e.Repeat > 0f)
				{
					e.Due += e.Repeat;
				}
				else
				{
					e.Cancelled = true;
				}
				if (!e.Owner._messages.TryInvoke(e.Owner, e.Name, null))
				{
					Debug.LogError("Trying to Invoke method: " + e.Owner.GetType().Name + "." + e.Name + " couldn't be called.");
				}
			}
			_entries.RemoveAll(e => e.Cancelled);
		}
	}
}
