using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The instances of one resource id: the free ones wait, inactive, under the resources manager's
/// "PoolingObjects" object; the ones handed out are tracked until they come back. Each instance
/// carries a PoolableResource that links it to this pool.
/// </summary>
public class ResourcePool
{
	/// <summary>
	/// The id the pool is registered under; for prefabs loaded from Resources it is their path.
	/// </summary>
	public string resourcePath;
	public GameObject prefab;
	/// <summary>
	/// How many RegisterPool calls hold the pool. It is dropped when the last one deregisters; a
	/// pool made on demand by GetResourceInstance starts at 0.
	/// </summary>
	public int registrations;

	private ResourcesManager _resourcesManager;
	private Transform _poolingObjects;
	private Stack<GameObject> _freeInstances = new Stack<GameObject>();
	private List<GameObject> _usedInstances = new List<GameObject>();
	private bool _released;

	public ResourcePool(ResourcesManager resourcesManager, string resourcePath, GameObject prefab, Transform poolingObjects)
	{
		_resourcesManager = resourcesManager;
		this.resourcePath = resourcePath;
		this.prefab = prefab;
		_poolingObjects = poolingObjects;
	}

	/// <summary>
	/// Makes free instances until the pool holds at least prefillSize instances, counting those
	/// handed out; a smaller size than already held adds nothing.
	/// </summary>
	public void Prefill(int prefillSize)
	{
		for (int i = _freeInstances.Count + _usedInstances.Count; i < prefillSize; i++)
		{
			GameObject instance = _CreateInstance();
			instance.SetActive(false);
			_freeInstances.Push(instance);
		}
	}

	/// <summary>
	/// Hands out a free instance, or a new one when none is free. It comes out active, under
	/// parent (the scene root when null), with the prefab's local position, rotation and scale, as a
	/// fresh copy would.
	/// </summary>
	public GameObject GetInstance(Transform parent)
	{
		GameObject instance = null;
		// An instance destroyed while it waited is skipped.
		while (instance == null && _freeInstances.Count > 0)
		{
			instance = _freeInstances.Pop();
		}
		if (instance == null)
		{
			instance = _CreateInstance();
		}
		_usedInstances.Add(instance);

		Transform instanceTransform = instance.transform;
		instanceTransform.SetParent(parent, false);
		instanceTransform.localPosition = prefab.transform.localPosition;
		instanceTransform.localRotation = prefab.transform.localRotation;
		instanceTransform.localScale = prefab.transform.localScale;
		instance.SetActive(true);

		return instance;
	}

	/// <summary>
	/// Takes an instance back: it is deactivated and parked under "PoolingObjects". An instance
	/// that is already back, or not from this pool, is left as it is. Once the pool is released,
	/// returning instances are destroyed instead.
	/// </summary>
	public void ReturnInstance(GameObject instance)
	{
		if (!_usedInstances.Remove(instance))
		{
			return;
		}

		if (_released)
		{
			_DestroyInstance(instance);
			return;
		}

		instance.SetActive(false);
		instance.transform.SetParent(_poolingObjects, false);
		_freeInstances.Push(instance);
	}

	/// <summary>
	/// Takes back every instance handed out, wherever it is.
	/// </summary>
	public void ReturnAllInstances()
	{
		foreach (GameObject instance in _usedInstances.ToArray())
		{
			if (instance == null)
			{
				_usedInstances.Remove(instance);
			}
			else
			{
				ReturnInstance(instance);
			}
		}
	}

	/// <summary>
	/// Frees the pool once it is deregistered: the waiting instances are destroyed now, the ones
	/// still in use when they come back.
	/// </summary>
	public void Release()
	{
		_released = true;
		while (_freeInstances.Count > 0)
		{
			GameObject instance = _freeInstances.Pop();
			if (instance != null)
			{
				_DestroyInstance(instance);
			}
		}
	}

	private GameObject _CreateInstance()
	{
		// Made under the inactive "PoolingObjects", so a prefilled copy does not wake until it is
		// handed out.
		GameObject instance = Object.Instantiate(prefab, _poolingObjects);
		PoolableResource poolableResource = instance.GetComponent<PoolableResource>();
		if (poolableResource == null)
		{
			poolableResource = instance.AddComponent<PoolableResource>();
		}
		poolableResource.resourcePool = this;

		if (_resourcesManager.logInstantiatesAndDestroys)
		{
			Debug.Log("ResourcesManager: instantiated " + resourcePath + " (" + (_freeInstances.Count + _usedInstances.Count + 1) + " instances)");
		}

		return instance;
	}

	private void _DestroyInstance(GameObject instance)
	{
		if (_resourcesManager.logInstantiatesAndDestroys)
		{
			Debug.Log("ResourcesManager: destroyed " + resourcePath);
		}

		Object.Destroy(instance);
	}
}
