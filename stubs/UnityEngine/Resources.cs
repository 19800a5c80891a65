// Stand-in for Unity's Resources: assets the host registered by path, else blank placeholders.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Loads what <see cref="EngineHost.RegisterResource"/> registered under a path (built once, as an
	/// asset). An unregistered path gives a blank placeholder: an empty GameObject asset named like the
	/// last part of the path, or a blank object of the asked type.
	/// </summary>
	public static class Resources
	{
		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			Object asset;
			if (EngineHost.TryLoadResource(path, out asset))
			{
				return Pick(asset, systemTypeInstance);
			}
			string key = path + "|" + systemTypeInstance.FullName;
			Object placeholder;
			if (EngineHost.Placeholders.TryGetValue(key, out placeholder) && placeholder)
			{
				return placeholder;
			}
			placeholder = MakePlaceholder(path, systemTypeInstance);
			EngineHost.Placeholders[key] = placeholder;
			return placeholder;
		}

		/// <summary>The asset, or its component of the asked type (null when it is neither).</summary>
		private static Object Pick(Object asset, Type type)
		{
			if (asset == null || type.IsInstanceOfType(asset))
			{
				return asset;
			}
			GameObject go = asset as GameObject;
			if (go != null && typeof(Component).IsAssignableFrom(type))
			{
				return go.GetComponent(type, false);
			}
			return null;
		}

		private static Object MakePlaceholder(string path, Type type)
		{
			string name = path.Substring(path.LastIndexOf('/') + 1);
			if (type == typeof(Object) || type == typeof(GameObject))
			{
				return GameObject.CreateAsset(name);
			}
			if (typeof(Component).IsAssignableFrom(type))
			{
				GameObject go = GameObject.CreateAsset(name);
				return type.IsAbstract ? null : go.AddComponent(type);
			}
			if (type.IsAbstract)
			{
				return null;
			}
			Object blank = (Object)Activator.CreateInstance(type, true);
			blank.name = name;
			return blank;
		}

		/// <summary>Nothing is held that could be freed; the operation is done at once.</summary>
		public static AsyncOperation UnloadUnusedAssets()
		{
			return AsyncOperation.Done();
		}
	}
}
