using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A value that changes with the distance run (the player's forward speed): a list of distance
/// ranges, each going from its start value to its end value. Before the first range its start value
/// holds; after a range its end value holds until the next range begins, and after the last one for
/// good.
/// </summary>
[System.Serializable]
public class DistanceValueList
{
	/// <summary>
	/// The defaults speed up from 10 to 22 over the first 7000 units, faster at first.
	/// </summary>
	public List<DistanceValue> values = new List<DistanceValue>()
	{
		new DistanceValue() { startDistance = 0f, endDistance = 1000f, startValue = 10f, endValue = 14f },
		new DistanceValue() { startDistance = 1000f, endDistance = 3000f, startValue = 14f, endValue = 18f },
		new DistanceValue() { startDistance = 3000f, endDistance = 7000f, startValue = 18f, endValue = 22f }
	};

	/// <summary>
	/// The range the last lookup fell in; distances mostly grow, so the next lookup starts here.
	/// </summary>
	private int _currentIndex;

	/// <summary>
	/// Orders the ranges by start distance, as the lookups walk them forward.
	/// </summary>
	public void Init()
	{
		values.Sort((a, b) => a.startDistance.CompareTo(b.startDistance));
		ResetValues();
	}

	public void GetMinMaxValue(out float minValue, out float maxValue)
	{
		minValue = float.MaxValue;
		maxValue = float.MinValue;
		foreach (DistanceValue distanceValue in values)
		{
			minValue = Mathf.Min(minValue, Mathf.Min(distanceValue.startValue, distanceValue.endValue));
			maxValue = Mathf.Max(maxValue, Mathf.Max(distanceValue.startValue, distanceValue.endValue));
		}
	}

	/// <summary>
	/// For example, with the defaults a distance of 500 gives 12 and 2000 gives 16.
	/// </summary>
	public float GetValue(float distance)
	{
		// A distance before the current range (a new run) searches again from the first one.
		if (distance < values[_currentIndex].startDistance)
		{
			_currentIndex = 0;
		}
		while (_currentIndex < values.Count - 1 && distance >= values[_currentIndex + 1].startDistance)
		{
			_currentIndex++;
		}

		DistanceValue distanceValue = values[_currentIndex];
		return Mathf.Lerp(distanceValue.startValue, distanceValue.endValue, Mathf.InverseLerp(distanceValue.startDistance, distanceValue.endDistance, distance));
	}

	/// <summary>
	/// Starts the next lookups from the first range again, for a new run.
	/// </summary>
	public void ResetValues()
	{
		_currentIndex = 0;
	}
}
