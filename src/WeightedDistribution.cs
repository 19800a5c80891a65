/*
 * Returns random items with probability proportional to their weights. Items and weights sit in
 * parallel lists, so index i of one matches index i of the other. Every add or remove zeroes the
 * cached total, and the next draw recomputes it.
 */
using UnityEngine;
using System.Collections.Generic;

public class WeightedDistribution<T> { 
    private List<T> _items;
    private List<float> _weights;
	private float _weightsTotal;
	private string _distributionName;
 
 	public WeightedDistribution(string distributionNameIn)
	{
		_items = new List<T>();
        _weights = new List<float>();
		_weightsTotal = 0;
		_distributionName = distributionNameIn;
	}

    public void AddItemWithWeight (T item, float weight)
	{
        _items.Add(item);
		_weights.Add(weight);
		_weightsTotal = 0;
    }
 
    public void RemoveItem (T item)
	{
		var index = _items.IndexOf(item);
		if(index > -1)
		{
			_items.RemoveAt(index);
			_weights.RemoveAt(index);
			_weightsTotal = 0;
		}
    }

    public T GetRandomWeightedItem ()
	{
		if(_weightsTotal == 0)
			_DetermineWeightsTotal();
		
        // For example, with weights 1 and 3 the total is 4. A draw of 2.5 passes the running total
        // of 1 and stops at 4, returning the second item. An empty list leaves i at 0, so
        // _items[0] throws.
        float randomWeightsTotal = Random.Range(0, _weightsTotal);
 
		float runningWeightsTotal = 0;
 
		int i;
		for(i=0; i<_weights.Count; ++i)
		{
			runningWeightsTotal += _weights[i];
			
			if(runningWeightsTotal >= randomWeightsTotal)
				break;
		}
		
		return _items[i];
    }

    private void _DetermineWeightsTotal ()
	{
        foreach (float weight in _weights) {
			_weightsTotal += weight;
        }
    }
	public string distributionName
	{
		get { return _distributionName; }
	}
}
