using UnityEngine;

/// <summary>
/// Marks a spot (in a block variant, a coin trail) where a pooled prefab is placed: the holder
/// takes an instance of resourcePath from the resources manager as its child, and hands it back
/// when the spot is cleared.
/// </summary>
public class PrefabHolder : MonoBehaviour
{
	public string resourcePath;
	/// <summary>
	/// Makes the instance in Start instead of waiting for the owner (BlockVariant) to ask for it.
	/// </summary>
	public bool createOnStart;
	/// <summary>
	/// Keeps the instance when PrepareForRevive clears the obstacles around the player.
	/// </summary>
	public bool dontDestroyOnRevive;

	private GameObject _prefabInstance;

	void Start()
	{
		if (createOnStart)
		{
			CreatePrefabInstance(true);
		}
	}

	/// <summary>
	/// Takes an instance as this holder's child, first handing back one it still holds. With
	/// resetTransform the instance sits exactly on the holder (its rotation too); without it, it
	/// keeps the prefab's own offset from the holder. An instance that went back to its pool as
	/// it woke (a weekly trophy once the week's 20 are in) is not taken.
	/// </summary>
	public void CreatePrefabInstance(bool resetTransform)
	{
		RemovePrefabInstance();

		_prefabInstance = ResourcesManager.Instance.GetResourceInstance(resourcePath);
		if (!_prefabInstance.activeSelf)
		{
			_prefabInstance = null;
			return;
		}

		_prefabInstance.transform.SetParent(transform, false);
		if (resetTransform)
		{
			_prefabInstance.transform.localPosition = Vector3.zero;
			_prefabInstance.transform.localRotation = Quaternion.identity;
		}
	}

	/// <summary>
	/// Hands the instance back to its pool. An instance that has left this holder meanwhile (a
	/// collected coin went back to the pool and may serve another holder) is only forgotten.
	/// </summary>
	public void RemovePrefabInstance()
	{
		if (_prefabInstance != null && _prefabInstance.transform.parent == transform)
		{
			ResourcesManager.Instance.RemoveResourceInstance(_prefabInstance);
		}

		_prefabInstance = null;
	}
}
