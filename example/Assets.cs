// The host's part: what Unity's Resources folder would hold (registered by path, built when first loaded).
using UnityEngine;

namespace Example
{
	/// <summary>
	/// Registers every prefab the game loads from Resources: the UI rows and icons, the character
	/// models, the pickups and projectiles, and the track's level pieces, block variants, obstacles
	/// and moving parts. Art stays blank.
	/// </summary>
	public static class Assets
	{
		public static void RegisterAll()
		{
			UIAssets.Register();
			CharacterAssets.Register();
			PickupAssets.Register();
			TrackAssets.Register();
			TrackPartAssets.Register();
		}

		/// <summary>
		/// A box collider of the given size whose bottom sits at the object's origin, on a layer.
		/// </summary>
		public static BoxCollider Box(GameObject gameObject, Vector3 size, bool trigger = false)
		{
			BoxCollider box = gameObject.AddComponent<BoxCollider>();
			box.size = size;
			box.center = new Vector3(0f, size.y / 2f, 0f);
			box.isTrigger = trigger;
			return box;
		}

		/// <summary>
		/// A child at a local position holding a pooled prefab (a PrefabHolder of a block variant
		/// or a level piece).
		/// </summary>
		public static PrefabHolder Holder(Transform parent, string resourcePath, Vector3 localPosition, bool createOnStart = false)
		{
			GameObject holder = SceneTools.Node("PrefabHolder", parent);
			holder.transform.localPosition = localPosition;
			return holder.Add<PrefabHolder>()
				.Set("resourcePath", resourcePath)
				.Set("createOnStart", createOnStart);
		}
	}
}
