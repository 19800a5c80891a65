// Stand-in for Unity's message lookup: script methods found by name (any access), cached per type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The message methods of one MonoBehaviour type (Awake, Start, Update...), and calls by name
	/// for SendMessage, Invoke and StartCoroutine(string).
	/// </summary>
	internal sealed class MessageTable
	{
		private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		private static readonly Dictionary<Type, MessageTable> _tables = new Dictionary<Type, MessageTable>();

		private readonly Type _type;
		private readonly Dictionary<string, MethodInfo[]> _byName = new Dictionary<string, MethodInfo[]>();

		public readonly MethodInfo Awake;
		public readonly MethodInfo Start;
		public readonly MethodInfo Update;
		public readonly MethodInfo LateUpdate;
		public readonly MethodInfo FixedUpdate;
		public readonly MethodInfo OnEnable;
		public readonly MethodInfo OnDisable;
		public readonly MethodInfo OnDestroy;

		private MessageTable(Type type)
		{
			_type = type;
			Awake = FindParameterless("Awake");
			Start = FindParameterless("Start");
			Update = FindParameterless("Update");
			LateUpdate = FindParameterless("LateUpdate");
			FixedUpdate = FindParameterless("FixedUpdate");
			OnEnable = FindParameterless("OnEnable");
			OnDisable = FindParameterless("OnDisable");
			OnDestroy = FindParameterless("OnDestroy");
		}

		public static MessageTable For(Type type)
		{
			MessageTable table;
			lock (_tables)
			{
				if (!_tables.TryGetValue(type, out table))
				{
					table = new MessageTable(type);
					_tables[type] = table;
				}
			}
			return table;
		}

		/// <summary>
		/// Methods of that name with at most one parameter, most derived first, declared below
		/// MonoBehaviour.
		/// </summary>
		private MethodInfo[] Methods(string name)
		{
			MethodInfo[] found;
			if (_byName.TryGetValue(name, out found))
			{
				return found;
			}
			List<MethodInfo> list = new List<MethodInfo>();
			for (Type t = _type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(Flags))
				{
					if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1)
					{
						list.Add(m);
					}
				}
			}
			found = list.ToArray();
			_byName[name] = found;
			return found;
		}

		private MethodInfo FindParameterless(string name)
		{
			foreach (MethodInfo m in Methods(name))
			{
				if (m.GetParameters().Length == 0)
				{
					return m;
				}
			}
			return null;
		}

		/// <summary>
		/// A delegate bound to the instance, for the per-frame messages.
		/// </summary>
		public Action Bind(MonoBehaviour target, MethodInfo method)
		{
			if (method.ReturnType == typeof(void))
			{
				return (Action)method.CreateDelegate(typeof(Action), target);
			}
			return () => method.Invoke(target, null);
		}

		/// <summary>
		/// Calls a message method, logging (not throwing) what it throws, as Unity does.
		/// </summary>
		public object Call(MonoBehaviour target, MethodInfo method, object[] args)
		{
			try
			{
				return method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				EngineHost.LogException(e.InnerException ?? e);
				return null;
			}
		}

		/// <summary>
		/// Calls the named method with <paramref name="value"/> when it takes one parameter that
		/// accepts it, else without arguments. False when the type has no such method.
		/// </summary>
		public bool TryInvoke(MonoBehaviour target, string name, object value)
		{
			MethodInfo best = null;
			object[] args = null;
			foreach (MethodInfo m in Methods(name))
			{
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType || Nullable.GetUnderlyingType(ps[0].ParameterType) != null : ps[0].ParameterType.IsInstanceOfType(value)))
				{
					best = m;
					args = new[] { value };
					break;
				}
				if (ps.Length == 0 && best == null)
				{
					best = m;
				}
			}
			if (best == null)
			{
				return false;
			}
			Call(target, best, args);
			return true;
		}

		/// <summary>
		/// Calls the named method (returning IEnumerator) for StartCoroutine(string).
		/// </summary>
		public IEnumerator InvokeForEnumerator(MonoBehaviour target, string name, object value)
		{
			foreach (MethodInfo m in Methods(name))
			{
				if (!typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
				{
					continue;
				}
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 0)
				{
					return (IEnumerator)Call(target, m, null);
				}
				if (value != null && ps[0].ParameterType.IsInstanceOfType(value))
				{
					return (IEnumerator)Call(target, m, new[] { value });
				}
			}
			Debug.LogError("Coroutine '" + name + "' couldn't be started!");
			return null;
		}
	}
}
