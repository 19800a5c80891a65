using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Pools the game's prefab instances by resource id, so nothing made through it is destroyed while
/// its pool is registered: removing an instance parks it for the next request. Ids are Resources
/// paths, or a name registered together with its prefab (level pieces).
/// </summary>
public class ResourcesManager : Singleton<ResourcesManager>
{
	/// <summary>
	/// Logs every instance made or destroyed, e.g. a pool growing beyond its prefill during a run.
	/// InfiniteObjectManager turns it off around its bulk registration.
	/// </summary>
	public bool logInstantiatesAndDestroys;

	private Dictionary<string, ResourcePool> _pools = new Dictionary<string, ResourcePool>();
	private Transform _poolingObjects;

	/// <summary>
	/// Registers a pool, loading its prefab from Resources when none is given, and prefills it to
	/// prefillSize instances. An id may be registered again (e.g. a path listed in two pooling
	/// lists): the pool is kept, counted once more, and topped up to the larger size.
	/// </summary>
	public void RegisterPool(string resourcePath, GameObject prefab = null, int prefillSize = 0)
	{
		ResourcePool resourcePool;
		if (!_pools.TryGetValue(resourcePath, out resourcePool))
		{
			resourcePool = _CreatePool(resourcePath, prefab);
		}

		resourcePool.registrations++;
		resourcePool.Prefill(prefillSize);
	}

	/// <summary>
	/// Undoes one registration. When none is left the pool is dropped and its instances freed (see
	/// ResourcePool.Release); an id that is not registered is ignored.
	/// </summary>
	public void DeregisterPool(string resourcePath)
	{
		ResourcePool resourcePool;
		if (!_pools.TryGetValue(resourcePath, out resourcePool))
		{
			return;
		}

		resourcePool.registrations--;
		if (resourcePool.registrations <= 0)
		{
			_pools.Remove(resourcePath);
			resourcePool.Release();
		}
	}

	/// <summary>
	/// Returns an active instance under parent (the scene root when null). An id with no pool is
	/// loaded from Resources on demand and gets a pool of its own (character and boss models).
	/// </summary>
	public GameObject GetResourceInstance(string resourcePath, Transform parent = null)
	{
		ResourcePool resourcePool;
		if (!_pools.TryGetValue(resourcePath, out resourcePool))
		{
			resourcePool = _CreatePool(resourcePath, null);
		}

		return resourcePool.GetInstance(parent);
	}

	/// <summary>
	/// Hands an instance back to its pool, which deactivates and parks it. With keepInPlace (used
	/// for removals inside the running track) it is only deactivated where it stands and stays with
	/// whatever holds it, a PrefabHolder or a block, which hands it back later. An object that
	/// belongs to no pool (a part of a pooled block) is only deactivated: the block reactivates it
	/// when it is used again.
	/// </summary>
	public void RemoveResourceInstance(GameObject instance, bool keepInPlace = false)
	{
		if (instance == null)
		{
			return;
		}

		PoolableResource poolableResource = instance.GetComponent<PoolableResource>();
		if (keepInPlace || poolableResource == null || poolableResource.resourcePool == null)
		{
			instance.SetActive(false);
		}
		else
		{
			poolableResource.resourcePool.ReturnInstance(instance);
		}
	}

	/// <summary>
	/// Hands every instance of the id back to its pool, wherever it is (e.g. all missiles on a
	/// restart).
	/// </summary>
	public void FreeResource(string resourcePath)
	{
		ResourcePool resourcePool;
		if (_pools.TryGetValue(resourcePath, out resourcePool))
		{
			resourcePool.ReturnAllInstances();
		}
	}

	private ResourcePool _CreatePool(string resourcePath, GameObject prefab)
	{
		if (prefab == null)
		{
			prefab = Resources.Load(resourcePath) as GameObject;
		}

		ResourcePool resourcePool = new ResourcePool(this, resourcePath, prefab, _GetPoolingObjects());
		_pools.Add(resourcePath, resourcePool);

		return resourcePool;
	}

	/// <summary>
	/// The inactive child that keeps the free instances out of the scene.
	/// </summary>
	private Transform _GetPoolingObjects()
	{
		if (_poolingObjects == null)
		{
			GameObject poolingObjects = new GameObject("PoolingObjects");
			poolingObjects.SetActive(false);
			poolingObjects.transform.SetParent(transform, false);
			_poolingObjects = poolingObjects.transform;
		}

		return _poolingObjects;
	}
}
