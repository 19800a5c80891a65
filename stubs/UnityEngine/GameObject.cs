// Stand-in for Unity's GameObject: components, activation, tags, layers, messages and lookup.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Internal;

namespace UnityEngine
{
	/// <summary>
	/// A node of the scene (or of an asset): a Transform plus components.
	/// </summary>
	public sealed class GameObject : Object
	{
		internal Transform _transform;
		internal readonly List<Component> _components = new List<Component>();
		internal bool _activeSelf = true;
		internal bool _activeInHierarchy;
		/// <summary>Built while the host builds an asset: never in the scene, never updated.</summary>
		internal bool _isAsset;
		private string _tag = "Untagged";

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, null)
		{
		}

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			_isAsset = EngineHost._assetDepth > 0;
			bool rect = false;
			if (components != null)
			{
				foreach (Type t in components)
				{
					if (t == typeof(RectTransform))
					{
						rect = true;
					}
				}
			}
			_transform = (Transform)CreateComponent(rect ? typeof(RectTransform) : typeof(Transform));
			_components.Add(_transform);
			_activeInHierarchy = _activeSelf;
			EngineHost.AddRoot(this);
			EngineHost.ComponentAdded(_transform);
			if (components != null)
			{
				foreach (Type t in components)
				{
					if (!typeof(Transform).IsAssignableFrom(t))
					{
						AddComponent(t);
					}
				}
			}
		}

		/// <summary>
		/// An empty asset GameObject (not in the scene), for placeholders.
		/// </summary>
		internal static GameObject CreateAsset(string name)
		{
			EngineHost._assetDepth++;
			try
			{
				return new GameObject(name);
			}
			finally
			{
				EngineHost._assetDepth--;
			}
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public Transform transform
		{
			get { return _transform; }
		}

		public bool activeSelf
		{
			get { return _activeSelf; }
		}

		public bool activeInHierarchy
		{
			get { return _activeInHierarchy; }
		}

		public string tag
		{
			get { return _tag; }
			// This stub accepts any string as a tag, while Unity throws a UnityException when the
			// tag is not defined in the project's tag list.
			set { _tag = value; }
		}

		/// <summary>
		/// Any int is stored here, while Unity only accepts layers 0 to 31 and logs an error for
		/// values outside that range.
		/// </summary>
		public int layer { get; set; }

		public bool CompareTag(string tag)
		{
			// This is a plain string comparison, so an undefined tag just gives false, while Unity
			// also logs an error when the tag is not defined.
			return _tag == tag;
		}

		/// <summary>
		/// Activates or deactivates the object; Awake/OnEnable/OnDisable follow through the hierarchy.
		/// </summary>
		public void SetActive(bool value)
		{
			if (_activeSelf == value)
			{
				return;
			}
			_activeSelf = value;
			EngineHost.UpdateActiveInHierarchy(this);
		}

		internal Component CreateComponent(Type type)
		{
			GameObject previous = Component._constructingFor;
			Component._constructingFor = this;
			try
			{
				Component c = (Component)Activator.CreateInstance(type, true);
				c._gameObject = this;
				return c;
			}
			finally
			{
				Component._constructingFor = previous;
			}
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// Adds a component (first the ones its [RequireComponent] names, when missing). Adding a
		/// RectTransform replaces the Transform.
		/// </summary>
		public Component AddComponent(Type componentType)
		{
			if (componentType == typeof(RectTransform))
			{
				if (!(_transform is RectTransform))
				{
					ReplaceTransformWithRect();
				}
				return _transform;
			}
			if (typeof(Transform).IsAssignableFrom(componentType))
			{
				return _transform;
			}
			foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
			{
				// Only the first type named by each RequireComponent is added here, while Unity
				// adds every type the attribute names.
				Type t = req.m_Type0;
				if (t != null && !t.IsAbstract && !t.IsInterface && GetComponent(t, false) == null)
				{
					AddComponent(t);
				}
			}
			return AddComponentInternal(componentType);
		}

		internal Component AddComponentInternal(Type componentType)
		{
			Component c = CreateComponent(componentType);
			_components.Add(c);
			EngineHost.ComponentAdded(c);
			return c;
		}

		private void ReplaceTransformWithRect()
		{
			Transform old = _transform;
			RectTransform rt = (RectTransform)CreateComponent(typeof(RectTransform));
			rt._localPosition = old._localPosition;
			rt._localRotation = old._localRotation;
			rt._localScale = old._localScale;
			rt._parent = old._parent;
			rt._children.AddRange(old._children);
			foreach (Transform child in rt._children)
			{
				child._parent = rt;
			}
			if (old._parent != null)
			{
				int index = old._parent._children.IndexOf(old);
				old._parent._children[index] = rt;
			}
			_transform = rt;
			_components[0] = rt;
			old._destroyed = true;
			EngineHost.ComponentAdded(rt);
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		/// <summary>
		/// The first component of the type; for a built-in type marked [BlankWhenMissing] a blank one
		/// is added when there is none.
		/// </summary>
		public Component GetComponent(Type type)
		{
			return GetComponent(type, true);
		}

		internal Component GetComponent(Type type, bool blankWhenMissing)
		{
			for (int i = 0; i < _components.Count; i++)
			{
				Component c = _components[i];
				if (type.IsInstanceOfType(c) && !c._destroyed)
				{
					return c;
				}
			}
			// Unlike Unity, where GetComponent never adds anything and gives null when the
			// component is missing, this stub adds a blank component for a type marked
			// BlankWhenMissing, and that goes through AddComponent with its RequireComponent
			// handling.
			if (blankWhenMissing && IsAlive && type.IsClass && !type.IsAbstract && typeof(Component).IsAssignableFrom(type)
				&& type.IsDefined(typeof(BlankWhenMissingAttribute), true))
			{
				return AddComponent(type);
			}
			return null;
		}

		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			foreach (Component c in _components)
			{
				if (c is T t && !c._destroyed)
				{
					list.Add(t);
				}
			}
			return list.ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			return GetComponentInChildren<T>(false);
		}

		public T GetComponentInChildren<T>(bool includeInactive)
		{
			return (T)(object)GetComponentInChildren(typeof(T), includeInactive);
		}

		/// <summary>
		/// Depth first, this object first; inactive objects only when asked.
		/// </summary>
		public Component GetComponentInChildren(Type type, bool includeInactive)
		{
			if (!includeInactive && !_activeInHierarchy)
			{
				return null;
			}
			Component c = GetComponent(type, false);
			if (c != null)
			{
				return c;
			}
			foreach (Transform child in _transform._children)
			{
				c = child._gameObject.GetComponentInChildren(type, includeInactive);
				if (c != null)
				{
					return c;
				}
			}
			return null;
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> list = new List<T>();
			foreach (Component c in GetComponentsInChildren(typeof(T), includeInactive))
			{
				list.Add((T)(object)c);
			}
			return list.ToArray();
		}

		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
		{
			List<Component> list = new List<Component>();
			CollectInChildren(type, includeInactive, list);
			return list.ToArray();
		}

		private void CollectInChildren(Type type, bool includeInactive, List<Component> list)
		{
			if (!includeInactive && !_activeInHierarchy)
			{
				return;
			}
			foreach (Component c in _components)
			{
				if (type.IsInstanceOfType(c) && !c._destroyed)
				{
					list.Add(c);
				}
			}
			foreach (Transform child in _transform._children)
			{
				child._gameObject.CollectInChildren(type, includeInactive, list);
			}
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		/// <summary>
		/// Calls the named method (with the value, or with no argument) on every MonoBehaviour of
		/// this object, enabled or not. Inactive objects receive nothing.
		/// </summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = SendMessageHere(methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal bool SendMessageHere(string methodName, object value)
		{
			if (!_activeInHierarchy || !IsAlive)
			{
				return false;
			}
			bool received = false;
			Component[] snapshot = _components.ToArray();
			foreach (Component c in snapshot)
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || c._destroyed)
				{
					continue;
				}
				if (mb._messages.TryInvoke(mb, methodName, value))
				{
					received = true;
				}
			}
			return received;
		}

		/// <summary>
		/// Finds an active object of the live scene by name, or by path ("A/B/C") from an object named
		/// like the first part; a leading '/' requires that first object to be a root.
		/// </summary>
		public static GameObject Find(string name)
		{
			if (name == null)
			{
				return null;
			}
			if (name.IndexOf('/') < 0)
			{
				foreach (GameObject root in EngineHost.RootObjects())
				{
					GameObject found = FindByName(root, name);
					if (found != null)
					{
						return found;
					}
				}
				return null;
			}
			bool rootOnly = name.StartsWith("/");
			string[] parts = name.TrimStart('/').Split('/');
			foreach (GameObject root in EngineHost.RootObjects())
			{
				GameObject found = FindByPath(root, parts, rootOnly);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		private static GameObject FindByName(GameObject go, string name)
		{
			if (!go._activeInHierarchy)
			{
				return null;
			}
			if (go.name == name)
			{
				return go;
			}
			foreach (Transform child in go._transform._children)
			{
				GameObject found = FindByName(child._gameObject, name);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		private static GameObject FindByPath(GameObject go, string[] parts, bool rootOnly)
		{
			if (!go._activeInHierarchy)
			{
				return null;
			}
			if (go.name == parts[0])
			{
				Transform t = go._transform;
				for (int i = 1; i < parts.Length && t != null; i++)
				{
					t = t.FindChildNoCreate(parts[i]);
				}
				if (t != null && t._gameObject._activeInHierarchy)
				{
					return t._gameObject;
				}
			}
			if (rootOnly)
			{
				return null;
			}
			foreach (Transform child in go._transform._children)
			{
				GameObject found = FindByPath(child._gameObject, parts, false);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}
	}
}
