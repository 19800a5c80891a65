// The host's part: small tools for building what Unity's scenes and prefabs would hold (objects, components, inspector values).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Example
{
	/// <summary>
	/// Builds GameObjects and places components with their inspector values, as the editor would
	/// have stored them in a scene or prefab.
	/// </summary>
	public static class SceneTools
	{
		/// <summary>
		/// Makes a GameObject under parent (or at the root). UI objects get a RectTransform, as
		/// everything under a Canvas has in Unity.
		/// </summary>
		public static GameObject Node(string name, Transform parent = null, bool ui = false, bool active = true)
		{
			GameObject gameObject = ui ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
			if (parent != null)
			{
				gameObject.transform.SetParent(parent, false);
			}
			if (!active)
			{
				gameObject.SetActive(false);
			}
			return gameObject;
		}

		/// <summary>
		/// Makes a GameObject under parent and returns its transform.
		/// </summary>
		public static Transform Child(this Transform parent, string name, bool active = true)
		{
			return Node(name, parent, parent is RectTransform, active).transform;
		}

		/// <summary>
		/// Makes a nested path of children ("A/B/C") under parent, reusing children that exist, and
		/// returns the last one.
		/// </summary>
		public static Transform Path(this Transform parent, string path)
		{
			Transform current = parent;
			foreach (string part in path.Split('/'))
			{
				Transform next = null;
				for (int i = 0; i < current.childCount; i++)
				{
					if (current.GetChild(i).name == part)
					{
						next = current.GetChild(i);
						break;
					}
				}
				current = next != null ? next : current.Child(part);
			}
			return current;
		}

		/// <summary>
		/// Adds a component with Unity's serialized defaults (empty arrays, lists and strings, new
		/// serializable classes), so that only the values that differ need setting.
		/// </summary>
		public static T Add<T>(this GameObject gameObject) where T : Component
		{
			T component = gameObject.AddComponent<T>();
			FillSerializedDefaults(component, 0);
			return component;
		}

		/// <summary>
		/// Adds a component to the GameObject of a transform.
		/// </summary>
		public static T Add<T>(this Transform transform) where T : Component
		{
			return transform.gameObject.Add<T>();
		}

		/// <summary>
		/// Sets an inspector field (public or private, up the class chain) and returns the target
		/// for chaining.
		/// </summary>
		public static T Set<T>(this T target, string fieldName, object value)
		{
			EngineHost.SetField(target, fieldName, value);
			return target;
		}

		/// <summary>
		/// Sets the layer of a GameObject by its layer name.
		/// </summary>
		public static GameObject Layer(this GameObject gameObject, string layerName)
		{
			gameObject.layer = LayerMask.NameToLayer(layerName);
			return gameObject;
		}

		/// <summary>
		/// Makes an object of a serializable class the game declares privately (e.g. a nested
		/// settings class), with its field initialisers, and sets the given fields.
		/// </summary>
		public static object NewSerializable(Type ownerType, string nestedTypeName, params (string, object)[] fields)
		{
			Type type = ownerType.GetNestedType(nestedTypeName, BindingFlags.Public | BindingFlags.NonPublic);
			object value = Activator.CreateInstance(type, true);
			FillSerializedDefaults(value, 1);
			foreach ((string name, object fieldValue) in fields)
			{
				EngineHost.SetField(value, name, fieldValue);
			}
			return value;
		}

		/// <summary>
		/// A curve from (0, from) to (length, to), for the inspector's AnimationCurve fields.
		/// </summary>
		public static AnimationCurve Curve(float from, float to, float length = 1f)
		{
			return new AnimationCurve(new Keyframe(0f, from), new Keyframe(length, to));
		}

		/// <summary>
		/// A blank material with a name, for the inspector's material fields.
		/// </summary>
		public static Material Material(string name)
		{
			Material material = new Material(Shader.Find("Standard"));
			material.name = name;
			return material;
		}

		/// <summary>
		/// A blank sprite (art stays blank) with a name.
		/// </summary>
		public static Sprite Sprite(string name)
		{
			Sprite sprite = UnityEngine.Sprite.Create(new Texture2D(4, 4), new Rect(0f, 0f, 4f, 4f), new Vector2(0.5f, 0.5f));
			sprite.name = name;
			return sprite;
		}

		/// <summary>
		/// Fills null serialized fields the way Unity's serializer leaves them: arrays, lists and
		/// strings empty, serializable classes created (their own fields filled in turn),
		/// AnimationCurves empty. Object references stay null.
		/// </summary>
		static void FillSerializedDefaults(object target, int depth)
		{
			if (target == null || depth > 6)
			{
				return;
			}
			for (Type type = target.GetType(); type != null && type != typeof(MonoBehaviour) && type != typeof(object); type = type.BaseType)
			{
				if (type.Assembly == typeof(GameObject).Assembly)
				{
					break;
				}
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!IsSerialized(field) || field.GetValue(target) != null)
					{
						continue;
					}
					object value = DefaultFor(field.FieldType, depth);
					if (value != null)
					{
						field.SetValue(target, value);
					}
				}
			}
		}

		static bool IsSerialized(FieldInfo field)
		{
			if (field.IsInitOnly || field.IsLiteral || field.IsDefined(typeof(NonSerializedAttribute), false))
			{
				return false;
			}
			if (typeof(Delegate).IsAssignableFrom(field.FieldType))
			{
				return false;
			}
			return field.IsPublic || field.GetCustomAttribute<SerializeField>() != null;
		}

		static object DefaultFor(Type type, int depth)
		{
			if (type == typeof(string))
			{
				return string.Empty;
			}
			if (type.IsArray)
			{
				Type element = type.GetElementType();
				return IsSerializableType(element) ? Array.CreateInstance(element, 0) : null;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				return IsSerializableType(type.GetGenericArguments()[0]) ? Activator.CreateInstance(type) : null;
			}
			if (type == typeof(AnimationCurve))
			{
				return new AnimationCurve();
			}
			if (IsGameSerializableClass(type))
			{
				object value = Activator.CreateInstance(type, true);
				FillSerializedDefaults(value, depth + 1);
				return value;
			}
			return null;
		}

		static bool IsSerializableType(Type type)
		{
			return type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type)
				|| type.IsValueType || IsGameSerializableClass(type) || type == typeof(AnimationCurve);
		}

		static bool IsGameSerializableClass(Type type)
		{
			return type.IsClass && !type.IsAbstract && type.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(type)
				&& !typeof(Delegate).IsAssignableFrom(type) && type.Assembly != typeof(object).Assembly
				&& type.Assembly != typeof(GameObject).Assembly && type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;
		}

		/// <summary>
		/// Every GameObject of the live scene, depth first, roots in order.
		/// </summary>
		public static IEnumerable<GameObject> AllObjects()
		{
			foreach (GameObject root in new List<GameObject>(EngineHost.RootObjects()))
			{
				foreach (GameObject gameObject in Walk(root.transform))
				{
					yield return gameObject;
				}
			}
		}

		static IEnumerable<GameObject> Walk(Transform transform)
		{
			yield return transform.gameObject;
			for (int i = 0; i < transform.childCount; i++)
			{
				foreach (GameObject gameObject in Walk(transform.GetChild(i)))
				{
					yield return gameObject;
				}
			}
		}

		/// <summary>
		/// The path of a transform below an ancestor ("A/B/C"), or from the root when ancestor is
		/// null.
		/// </summary>
		public static string PathOf(Transform transform, Transform ancestor = null)
		{
			string path = transform.name;
			for (Transform parent = transform.parent; parent != null && parent != ancestor; parent = parent.parent)
			{
				path = parent.name + "/" + path;
			}
			return path;
		}
	}
}
