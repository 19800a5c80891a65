// Stand-in for Unity's Instantiate: copies a hierarchy and its serialized component data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	/// <summary>
	/// Instantiate as Unity does it: the GameObjects, Transforms and components of the hierarchy are
	/// copied; each component's serialized fields are copied (for the game's scripts: public or
	/// [SerializeField] fields of serializable types, [Serializable] classes copied by value; for the
	/// engine's own components: every field not marked [NonSerialized]); references to objects inside the
	/// copied hierarchy point at the copies, others are shared. Fields not serialized keep the values the
	/// constructor gave. Awake/OnEnable of the copy run once the whole copy is made.
	/// </summary>
	internal sealed class Cloner
	{
		private const BindingFlags FieldFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		private const int MaxDepth = 10;

		private static readonly Dictionary<Type, FieldInfo[]> _fieldCache = new Dictionary<Type, FieldInfo[]>();
		private static readonly Assembly _engineAssembly = typeof(Object).Assembly;

		private readonly Dictionary<Object, Object> _map = new Dictionary<Object, Object>(new ReferenceComparer());

		private sealed class ReferenceComparer : IEqualityComparer<Object>
		{
			bool IEqualityComparer<Object>.Equals(Object a, Object b)
			{
				return ReferenceEquals(a, b);
			}

			int IEqualityComparer<Object>.GetHashCode(Object o)
			{
				return RuntimeHelpers.GetHashCode(o);
			}
		}

		public static Object Instantiate(Object original, Transform parent, bool worldSpace, Vector3? position, Quaternion? rotation)
		{
			if (!original)
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			GameObject go = original as GameObject;
			Component component = original as Component;
			if (component != null)
			{
				go = component.gameObject;
			}
			if (go == null)
			{
				return CloneLoose(original);
			}
			Cloner cloner = new Cloner();
			GameObject copy;
			EngineHost.BeginDefer();
			try
			{
				copy = cloner.CopyHierarchy(go);
				copy.name = go.name + "(Clone)";
				cloner.CopyAllFields();
				Transform t = copy._transform;
				Transform ot = go._transform;
				if (position.HasValue)
				{
					if (parent != null)
					{
						t.SetParent(parent, false);
					}
					t.position = position.Value;
					t.rotation = rotation.Value;
				}
				else if (parent != null)
				{
					if (worldSpace)
					{
						t._localPosition = ot.position;
						t._localRotation = ot.rotation;
						t.SetParent(parent, true);
					}
					else
					{
						t.SetParent(parent, false);
					}
				}
				else
				{
					t._localPosition = ot.position;
					t._localRotation = ot.rotation;
				}
			}
			finally
			{
				EngineHost.EndDefer();
			}
			return component != null ? cloner._map[component] : copy;
		}

		/// <summary>An object outside any hierarchy (a material, say): a member-wise copy.</summary>
		private static Object CloneLoose(Object original)
		{
			Object copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
			copy._instanceId = Object.NextInstanceId();
			copy._generation = EngineHost._generation;
			copy._destroyed = false;
			copy.name = original.name + "(Clone)";
			return copy;
		}

		/// <summary>
		/// New GameObjects (assets while the host builds one) with their components, as yet blank.
		/// </summary>
		private GameObject CopyHierarchy(GameObject original)
		{
			bool rect = original._transform is RectTransform;
			GameObject copy = rect ? new GameObject(original.name, typeof(RectTransform)) : new GameObject(original.name);
			_map[original] = copy;
			_map[original._transform] = copy._transform;
			copy.tag = original.tag;
			copy.layer = original.layer;
			copy._activeSelf = original._activeSelf;
			copy._activeInHierarchy = original._activeSelf;
			Transform t = copy._transform;
			Transform ot = original._transform;
			t._localPosition = ot._localPosition;
			t._localRotation = ot._localRotation;
			t._localScale = ot._localScale;
			if (rect)
			{
				RectTransform rt = (RectTransform)t;
				RectTransform ort = (RectTransform)ot;
				rt._anchorMin = ort._anchorMin;
				rt._anchorMax = ort._anchorMax;
				rt._pivot = ort._pivot;
				rt._sizeDelta = ort._sizeDelta;
			}
			foreach (Component c in original._components)
			{
				if (c is Transform || c._destroyed)
				{
					continue;
				}
				Component cc = copy.AddComponentInternal(c.GetType());
				if (c is Behaviour b)
				{
					((Behaviour)cc)._enabled = b._enabled;
				}
				_map[c] = cc;
			}
			foreach (Transform child in ot._children)
			{
				GameObject childCopy = CopyHierarchy(child._gameObject);
				childCopy._transform.SetParent(t, false);
			}
			return copy;
		}

		private void CopyAllFields()
		{
			foreach (KeyValuePair<Object, Object> pair in _map)
			{
				if (pair.Key is Component c && !(c is Transform))
				{
					bool engine = IsEngineType(c.GetType());
					foreach (FieldInfo f in Fields(c.GetType()))
					{
						object value = f.GetValue(c);
						object copied;
						if (TryCopy(value, f.FieldType, engine, 0, out copied))
						{
							f.SetValue(pair.Value, copied);
						}
					}
				}
			}
		}

		private static bool IsNotSerialized(FieldInfo f)
		{
			return f.IsDefined(typeof(NonSerializedAttribute), false);
		}

		/// <summary>Carries [Serializable] (or is an enum or primitive, which always are).</summary>
		private static bool IsSerializableMarked(Type t)
		{
			return t.IsDefined(typeof(SerializableAttribute), false) || t.IsEnum || t.IsPrimitive;
		}

		private static bool IsEngineType(Type t)
		{
			return t.Assembly == _engineAssembly;
		}

		/// <summary>
		/// The copied fields of a type: declared below the engine's base classes; for the game's types
		/// only the serialized ones.
		/// </summary>
		private static FieldInfo[] Fields(Type type)
		{
			FieldInfo[] fields;
			lock (_fieldCache)
			{
				if (_fieldCache.TryGetValue(type, out fields))
				{
					return fields;
				}
			}
			List<FieldInfo> list = new List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
			{
				bool engine = IsEngineType(t);
				foreach (FieldInfo f in t.GetFields(FieldFlags))
				{
					if (IsNotSerialized(f) || f.IsLiteral)
					{
						continue;
					}
					if (engine || IsSerializedField(f))
					{
						list.Add(f);
					}
				}
			}
			fields = list.ToArray();
			lock (_fieldCache)
			{
				_fieldCache[type] = fields;
			}
			return fields;
		}

		private static bool IsSerializedField(FieldInfo f)
		{
			if (f.IsInitOnly || f.IsStatic)
			{
				return false;
			}
			if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false))
			{
				return false;
			}
			return IsSerializableType(f.FieldType, true);
		}

		/// <summary>
		/// Unity's rule: primitives, enums, strings, engine objects and types (AnimationCurve...), [Serializable]
		/// classes and structs, and one level of arrays or List&lt;T&gt; of those.
		/// </summary>
		private static bool IsSerializableType(Type t, bool allowCollection)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal))
			{
				return true;
			}
			if (typeof(Object).IsAssignableFrom(t))
			{
				return true;
			}
			if (t.IsArray)
			{
				return allowCollection && t.GetArrayRank() == 1 && IsSerializableType(t.GetElementType(), false);
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				return allowCollection && IsSerializableType(t.GetGenericArguments()[0], false);
			}
			if (typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsAbstract || t.IsGenericType)
			{
				return false;
			}
			if (IsEngineType(t))
			{
				return true;
			}
			return IsSerializableMarked(t);
		}

		/// <summary>
		/// The copy of a field value. Objects of the copied hierarchy map to their copies; arrays and
		/// lists are new; [Serializable] classes are copied by value; delegates whose target is in the
		/// hierarchy are bound to the copy. False when the field should keep its constructed value.
		/// </summary>
		private bool TryCopy(object value, Type declared, bool engine, int depth, out object copied)
		{
			copied = value;
			if (value == null)
			{
				if (!engine && depth < MaxDepth && declared.IsClass && !declared.IsArray && declared != typeof(string)
					&& !typeof(Object).IsAssignableFrom(declared) && !(declared.IsGenericType && declared.GetGenericTypeDefinition() == typeof(List<>))
					&& IsSerializableMarked(declared) && !declared.IsAbstract && declared.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
				{
					copied = Activator.CreateInstance(declared, true);
				}
				return true;
			}
			Type t = value.GetType();
			if (t.IsPrimitive || t.IsEnum || value is string || value is decimal)
			{
				return true;
			}
			if (value is Object o)
			{
				Object mapped;
				if (_map.TryGetValue(o, out mapped))
				{
					copied = mapped;
				}
				return true;
			}
			if (value is Delegate d)
			{
				copied = Rebind(d);
				return true;
			}
			if (depth >= MaxDepth)
			{
				return true;
			}
			if (value is Array array)
			{
				Type elementType = t.GetElementType();
				Array result = Array.CreateInstance(elementType, array.Length);
				for (int i = 0; i < array.Length; i++)
				{
					object item;
					TryCopy(array.GetValue(i), elementType, engine, depth + 1, out item);
					result.SetValue(item, i);
				}
				copied = result;
				return true;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)value;
				IList result = (IList)Activator.CreateInstance(t, list.Count);
				Type elementType = t.GetGenericArguments()[0];
				foreach (object entry in list)
				{
					object item;
					TryCopy(entry, elementType, engine, depth + 1, out item);
					result.Add(item);
				}
				copied = result;
				return true;
			}
			if (engine && t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Dictionary<,>))
			{
				IDictionary dict = (IDictionary)value;
				IDictionary result = (IDictionary)Activator.CreateInstance(t);
				Type valueType = t.GetGenericArguments()[1];
				foreach (DictionaryEntry entry in dict)
				{
					object item;
					TryCopy(entry.Value, valueType, engine, depth + 1, out item);
					result[entry.Key] = item;
				}
				copied = result;
				return true;
			}
			if (t.IsValueType)
			{
				if (!IsEngineType(t) && IsSerializableMarked(t) && !t.IsPrimitive)
				{
					copied = CopyObjectFields(value, t, engine, depth);
				}
				return true;
			}
			if (IsSerializableMarked(t) && !typeof(Delegate).IsAssignableFrom(t))
			{
				copied = CopyObjectFields(value, t, engine || IsEngineType(t), depth);
				return true;
			}
			return true;
		}

		/// <summary>A [Serializable] class or struct copied field by field.</summary>
		private object CopyObjectFields(object value, Type t, bool engine, int depth)
		{
			object result = t.IsValueType ? value : CreateBlank(t);
			for (Type tt = t; tt != null && tt != typeof(object) && tt != typeof(ValueType); tt = tt.BaseType)
			{
				foreach (FieldInfo f in tt.GetFields(FieldFlags))
				{
					if (f.IsStatic || f.IsLiteral || IsNotSerialized(f))
					{
						continue;
					}
					if (!engine && !IsSerializedField(f))
					{
						continue;
					}
					object copied;
					if (TryCopy(f.GetValue(value), f.FieldType, engine, depth + 1, out copied))
					{
						f.SetValue(result, copied);
					}
				}
			}
			return result;
		}

		private static object CreateBlank(Type t)
		{
			if (t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
			{
				return Activator.CreateInstance(t, true);
			}
			return RuntimeHelpers.GetUninitializedObject(t);
		}

		/// <summary>
		/// A listener bound to an object of the copied hierarchy is bound to its copy (as Unity's
		/// persistent listeners are); others are kept.
		/// </summary>
		private Delegate Rebind(Delegate d)
		{
			Delegate result = null;
			foreach (Delegate single in d.GetInvocationList())
			{
				Delegate bound = single;
				Object target = single.Target as Object;
				Object mapped;
				if (target != null && _map.TryGetValue(target, out mapped))
				{
					bound = single.Method.CreateDelegate(single.GetType(), mapped);
				}
				result = Delegate.Combine(result, bound);
			}
			return result;
		}
	}
}
