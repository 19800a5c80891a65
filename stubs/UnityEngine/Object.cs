// Stand-in for Unity's UnityEngine.Object: identity, names, destruction and instantiation.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Base of everything the engine owns. A destroyed object (or one left from before
	/// <see cref="EngineHost.Reset"/>) compares equal to null and converts to false.
	/// </summary>
	public class Object
	{
		private static int _nextInstanceId;

		internal int _instanceId;
		internal int _generation;
		internal bool _destroyed;
		private string _name = string.Empty;

		public Object()
		{
			_instanceId = NextInstanceId();
			_generation = EngineHost._generation;
		}

		internal static int NextInstanceId()
		{
			return ++_nextInstanceId;
		}

		/// <summary>
		/// The object's name; for a component, the name of its GameObject.
		/// </summary>
		public string name
		{
			get { return GetNameInternal(); }
			set { SetNameInternal(value); }
		}

		internal virtual string GetNameInternal()
		{
			return _name;
		}

		internal virtual void SetNameInternal(string value)
		{
			_name = value ?? string.Empty;
		}

		/// <summary>
		/// True while the object has been neither destroyed nor forgotten by a host reset.
		/// </summary>
		internal bool IsAlive
		{
			get { return !_destroyed && _generation == EngineHost._generation; }
		}

		public int GetInstanceID()
		{
			return _instanceId;
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		public override bool Equals(object other)
		{
			Object o = other as Object;
			if (o == null && other != null && !(other is Object))
			{
				return false;
			}
			return this == o;
		}

		public override int GetHashCode()
		{
			return _instanceId;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (ReferenceEquals(a, b))
			{
				return true;
			}
			bool aNull = ReferenceEquals(a, null) || !a.IsAlive;
			bool bNull = ReferenceEquals(b, null) || !b.IsAlive;
			if (aNull || bNull)
			{
				return aNull && bNull;
			}
			return false;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object exists)
		{
			return !ReferenceEquals(exists, null) && exists.IsAlive;
		}

		public static void Destroy(Object obj)
		{
			EngineHost.ScheduleDestroy(obj, 0f);
		}

		/// <summary>
		/// Scenes here are only ever loaded additively, so nothing is unloaded: nothing to mark.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}

		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			return (T)Cloner.Instantiate(original, parent, false, null, null);
		}

		/// <summary>
		/// The first live object of the type in the scene whose GameObject is active in the hierarchy.
		/// </summary>
		public static Object FindObjectOfType(Type type)
		{
			foreach (Object o in EngineHost.EnumerateSceneObjects(type))
			{
				return o;
			}
			return null;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> list = new List<T>();
			foreach (Object o in EngineHost.EnumerateSceneObjects(typeof(T)))
			{
				list.Add((T)o);
			}
			return list.ToArray();
		}
	}
}
