using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The revive part of the manager: after PrepareForRevive has cleared the obstacles around the
/// player, the ones that stood on them must not be left hanging in the air.
/// </summary>
public partial class InfiniteObjectManager
{
	/// <summary>
	/// How far apart (in height) a bottom and a top may be and still count as one resting on the
	/// other.
	/// </summary>
	private const float RESTING_TOLERANCE = 0.1f;

	/// <summary>
	/// boundsToBeChecked are the bounds of what PrepareForRevive removed; obstacles are the colliders
	/// it found. An obstacle still standing whose bottom rests on top of a removed bound, and on
	/// nothing that is left, is removed the same way (its PrefabHolder, else its "ctrl" root). Its
	/// bounds join the removed ones, so whatever stood on it goes too, until nothing floats.
	/// </summary>
	void PerformFloatingObstacleCheck(List<Bounds> boundsToBeChecked, Collider[] obstacles)
	{
		List<Bounds> removedBounds = new List<Bounds>(boundsToBeChecked);
		bool obstacleRemoved = true;

		while (obstacleRemoved)
		{
			obstacleRemoved = false;

			foreach (Collider obstacleCollider in obstacles)
			{
				if (obstacleCollider == null || !obstacleCollider.gameObject.activeInHierarchy)
				{
					continue;
				}

				Bounds bounds = obstacleCollider.bounds;
				if (RestsOnAny(bounds, removedBounds) && !RestsOnRemainingObstacle(obstacleCollider, obstacles))
				{
					obstacleRemoved |= RemoveFloatingObstacle(obstacleCollider, removedBounds);
				}
			}
		}
	}

	/// <summary>
	/// True when the bottom of bounds lies on the top of one of the others, overlapping it in x
	/// and z.
	/// </summary>
	bool RestsOnAny(Bounds bounds, List<Bounds> others)
	{
		foreach (Bounds other in others)
		{
			if (RestsOn(bounds, other))
			{
				return true;
			}
		}

		return false;
	}

	bool RestsOn(Bounds bounds, Bounds other)
	{
		return Mathf.Abs(bounds.min.y - other.max.y) <= RESTING_TOLERANCE
			&& bounds.min.x < other.max.x && bounds.max.x > other.min.x
			&& bounds.min.z < other.max.z && bounds.max.z > other.min.z;
	}

	/// <summary>
	/// True when the collider also rests on an obstacle that is still standing and is not part of
	/// the same obstacle.
	/// </summary>
	bool RestsOnRemainingObstacle(Collider obstacleCollider, Collider[] obstacles)
	{
		Transform obstacleRoot = GetObstacleRoot(obstacleCollider.transform);

		foreach (Collider other in obstacles)
		{
			if (other == null || other == obstacleCollider || !other.gameObject.activeInHierarchy)
			{
				continue;
			}
			if (obstacleRoot != null && GetObstacleRoot(other.transform) == obstacleRoot)
			{
				continue;
			}
			if (RestsOn(obstacleCollider.bounds, other.bounds))
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// The object PrepareForRevive would remove for this collider: the nearest PrefabHolder, else
	/// the nearest ancestor named "ctrl"; null under "PoolingObjects" or when there is neither.
	/// </summary>
	Transform GetObstacleRoot(Transform colliderTransform)
	{
		Transform prefabHolder = null;
		Transform positionHolder = null;

		for (Transform parent = colliderTransform; parent != null; parent = parent.parent)
		{
			if (parent.name == "PoolingObjects")
			{
				return null;
			}
			if (prefabHolder == null)
			{
				if (parent.GetComponent<PrefabHolder>() != null)
				{
					prefabHolder = parent;
				}
				else if (positionHolder == null && parent.name.Contains("ctrl"))
				{
					positionHolder = parent;
				}
			}
		}

		return prefabHolder != null ? prefabHolder : positionHolder;
	}

	/// <summary>
	/// Removes the obstacle as PrepareForRevive does and adds the bounds of all its colliders to
	/// removedBounds. Returns false when it is left standing (a PrefabHolder kept on revive, no
	/// holder or "ctrl" root to remove, or nothing removed).
	/// </summary>
	bool RemoveFloatingObstacle(Collider obstacleCollider, List<Bounds> removedBounds)
	{
		Transform obstacleRoot = GetObstacleRoot(obstacleCollider.transform);
		if (obstacleRoot == null)
		{
			return false;
		}

		PrefabHolder prefabHolder = obstacleRoot.GetComponent<PrefabHolder>();
		if (prefabHolder != null && prefabHolder.dontDestroyOnRevive)
		{
			return false;
		}

		// Read before the removal, while the colliders are still active.
		List<Bounds> obstacleBounds = new List<Bounds>();
		foreach (Collider childCollider in obstacleRoot.GetComponentsInChildren<Collider>())
		{
			obstacleBounds.Add(childCollider.bounds);
		}

		if (prefabHolder == null || prefabHolder.createOnStart)
		{
			ResourcesManager.Instance.RemoveResourceInstance(obstacleRoot.gameObject, true);
		}
		else
		{
			prefabHolder.RemovePrefabInstance();
		}

		// A holder whose instance had already left it removes nothing; the collider then stays.
		if (obstacleCollider.gameObject.activeInHierarchy)
		{
			return false;
		}

		removedBounds.AddRange(obstacleBounds);
		return true;
	}
}
