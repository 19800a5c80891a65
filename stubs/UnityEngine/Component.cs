// Stand-in for Unity's Component, Behaviour and MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Something attached to a GameObject. The engine hooks (<see cref="EngineAwake"/>,
	/// <see cref="EngineUpdate"/>, <see cref="EngineDestroy"/>) are for the built-in components.
	/// </summary>
	public class Component : Object
	{
		[ThreadStatic]
		internal static GameObject _constructingFor;

		internal GameObject _gameObject;

		/// <summary>Set once <see cref="EngineAwake"/> has run (the component is in the live scene).</summary>
		internal bool _engineAwoken;

		/// <summary>Waiting in a scene build (or an Instantiate) for its Awake.</summary>
		internal bool _deferred;

		/// <summary>Set between <see cref="EngineEnable"/> and <see cref="EngineDisable"/>.</summary>
		internal bool _engineEnabled;

		public Component()
		{
			_gameObject = _constructingFor;
		}

		public GameObject gameObject
		{
			get { return _gameObject; }
		}

		public Transform transform
		{
			get { return _gameObject != null ? _gameObject._transform : null; }
		}

		public string tag
		{
			get { return _gameObject.tag; }
			set { _gameObject.tag = value; }
		}

		internal override string GetNameInternal()
		{
			return _gameObject != null ? _gameObject.name : base.GetNameInternal();
		}

		internal override void SetNameInternal(string value)
		{
			if (_gameObject != null)
			{
				_gameObject.name = value;
			}
			else
			{
				base.SetNameInternal(value);
			}
		}

		public bool CompareTag(string tag)
		{
			return _gameObject.CompareTag(tag);
		}

		public T GetComponent<T>()
		{
			return _gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return _gameObject.GetComponent(type);
		}

		public T[] GetComponents<T>()
		{
			return _gameObject.GetComponents<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return _gameObject.GetComponentInChildren<T>(false);
		}

		public T GetComponentInChildren<T>(bool includeInactive)
		{
			return _gameObject.GetComponentInChildren<T>(includeInactive);
		}

		public T[] GetComponentsInChildren<T>()
		{
			return _gameObject.GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return _gameObject.GetComponentsInChildren<T>(includeInactive);
		}

		/// <summary>
		/// Called once when the component becomes part of the live scene: right after it is added, or
		/// when the scene build (or Instantiate) that added it finishes, before any Awake of that batch.
		/// </summary>
		internal virtual void EngineAwake()
		{
		}

		/// <summary>
		/// Called once per frame after all LateUpdates while the GameObject is active in the hierarchy
		/// (and, for a Behaviour, enabled).
		/// </summary>
		internal virtual void EngineUpdate(float deltaTime, float unscaledDeltaTime)
		{
		}

		/// <summary>
		/// Called once when a component whose <see cref="EngineAwake"/> ran is destroyed.
		/// </summary>
		internal virtual void EngineDestroy()
		{
		}

		/// <summary>
		/// For a live component that is not a MonoBehaviour: called when it becomes enabled and active in
		/// the hierarchy (also right after <see cref="EngineAwake"/> when it already is).
		/// </summary>
		internal virtual void EngineEnable()
		{
		}

		/// <summary>
		/// For a live component that is not a MonoBehaviour: called when it stops being enabled and
		/// active in the hierarchy (deactivation, enabled = false, or destruction).
		/// </summary>
		internal virtual void EngineDisable()
		{
		}

		/// <summary>
		/// Whether the component counts as enabled for the engine's per-frame work.
		/// </summary>
		internal virtual bool IsEnabledForEngine
		{
			get { return true; }
		}
	}

	/// <summary>
	/// A component that can be switched on and off.
	/// </summary>
	public class Behaviour : Component
	{
		internal bool _enabled = true;

		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value)
				{
					return;
				}
				_enabled = value;
				EngineHost.OnBehaviourEnabledChanged(this);
			}
		}

		public bool isActiveAndEnabled
		{
			get { return _enabled && _gameObject != null && _gameObject._activeInHierarchy && _engineAwoken; }
		}

		internal override bool IsEnabledForEngine
		{
			get { return _enabled; }
		}
	}

	/// <summary>
	/// Not Unity's: the base of the built-in components with their own enabled flag that are no
	/// Behaviour (Collider, Renderer).
	/// </summary>
	public abstract class SwitchableComponent : Component
	{
		internal bool _enabled = true;

		/// <summary>
		/// When the flag changes, EngineEnable/EngineDisable follow.
		/// </summary>
		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled != value)
				{
					_enabled = value;
					EngineHost.RefreshEngineEnabled(this);
				}
			}
		}

		internal override bool IsEnabledForEngine
		{
			get { return _enabled; }
		}
	}

	/// <summary>
	/// Base of the game's scripts: messages (Awake, Start, Update...) are found by name, coroutines,
	/// Invoke.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool _awoken;
		internal bool _enableCalled;
		internal bool _started;
		internal bool _startQueued;
		internal MessageTable _messages;
		internal Action _update;
		internal Action _lateUpdate;
		internal Action _fixedUpdate;

		public MonoBehaviour()
		{
			_messages = MessageTable.For(GetType());
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return CoroutineScheduler.Start(this, routine, null);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine(methodName, null);
		}

		public Coroutine StartCoroutine(string methodName, object value)
		{
			IEnumerator routine = _messages.InvokeForEnumerator(this, methodName, value);
			if (routine == null)
			{
				return null;
			}
			return CoroutineScheduler.Start(this, routine, methodName);
		}

		public void StopCoroutine(IEnumerator routine)
		{
			CoroutineScheduler.Stop(this, routine);
		}

		public void StopCoroutine(Coroutine routine)
		{
			CoroutineScheduler.Stop(this, routine);
		}

		public void StopCoroutine(string methodName)
		{
			CoroutineScheduler.Stop(this, methodName);
		}

		public void StopAllCoroutines()
		{
			CoroutineScheduler.StopAll(this);
		}

		public void Invoke(string methodName, float time)
		{
			InvokeScheduler.Add(this, methodName, time, -1f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			InvokeScheduler.Add(this, methodName, time, repeatRate);
		}

		public void CancelInvoke(string methodName)
		{
			InvokeScheduler.Cancel(this, methodName);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
