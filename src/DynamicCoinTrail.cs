/*
 * Lays a coin trail along this object's local y axis from a fixed pool of PrefabHolder objects,
 * weaving across three lanes at x = -1, 0 and 1. Generate removes the coins, lays every holder out
 * again from offset zero in a random lane, and spawns a coin in each. After that, Update recycles
 * one holder at a time: when the next holder in order falls behind the player, its coin is removed
 * and re-created only if trail length remains. The holder is then moved past the farthest one.
 * Holders are recycled in the order they were placed, so the iterator points at the nearest one.
 */
using UnityEngine;
using InfiniteRunner.Player;
using System.Collections.Generic;

public class DynamicCoinTrail : MonoBehaviour
{
    /// <summary>
    /// How far behind the player, in world z, a holder must fall before it is recycled.
    /// </summary>
    private const float REMOVAL_HORIZON = 2.0f;

    [SerializeField]
    private bool _useSpaceCoins;
    public float length;
    public int holderAmount;
    public float distanceBetweenCoins;
    public float laneChangeDistance;
    public int coinAmountForLaneChange;
    private List<PrefabHolder> _coinHolders;
    private int _coinHoldersIterator;
    /// <summary>
    /// Offset where the current lane change began; x blends from _previousLane to _currentLane over
    /// laneChangeDistance from here.
    /// </summary>
    private float _laneChangeStartDistance;
    private int _previousLane;
    private int _coinCounter;
    private int _currentLane;
    /// <summary>
    /// Local y for the next holder placed; grows with every placement.
    /// </summary>
    private float _coinOffset;

    void Start()
    {
        SetCoinHolderAmount(holderAmount);
    }

    void Update()
    {
        float playerZPosition = PlayerController.instance.transform.position.z;

        if (_coinHolders.Count <= 0)
        {
            return;
        }

        if (_coinHolders[_coinHoldersIterator].transform.position.z < playerZPosition - REMOVAL_HORIZON)
        {
            _coinHolders[_coinHoldersIterator].RemovePrefabInstance();

            // A recycled holder gets a new coin only while the player is still within the trail
            // and the next spot lies within length; otherwise it moves on empty.
            if (playerZPosition < transform.position.z + length && _coinOffset < length)
            {
                _coinHolders[_coinHoldersIterator].CreatePrefabInstance(true);
            }

            RepositionCoinHolder(_coinHolders[_coinHoldersIterator]);

            _coinHoldersIterator = (_coinHoldersIterator + 1) % _coinHolders.Count;
        }
    }

    public void Generate()
    {
        Clear();

        Refresh();

        CreateCoinInstances();
    }

    public void Clear()
    {
        RemoveCoinInstances();
    }

    public void SetCoinHolderAmount(int amount)
    {
        amount = Mathf.Max(amount, 0);

        if (_coinHolders != null)
        {
            int coinHolderCount = _coinHolders.Count;

            if (amount < coinHolderCount)
            {
                for (int i = 0; i < coinHolderCount - amount; ++i)
                {
                    int lastIndex = _coinHolders.Count - 1;
                    _coinHolders[lastIndex].RemovePrefabInstance();
                    Destroy(_coinHolders[lastIndex]);
                    _coinHolders.RemoveAt(lastIndex);
                }

                // After shrinking, nothing is left to add.
                amount = 0;
            }
            else
            {
                amount -= _coinHolders.Count;
            }
        }
        else
        {
            _coinHolders = new List<PrefabHolder>();
        }

        for (int i = 0; i < amount; ++i)
        {
            PrefabHolder coinHolder = new GameObject("PrefabHolder").AddComponent<PrefabHolder>();
            coinHolder.transform.SetParent(transform, false);
            coinHolder.transform.localEulerAngles = new Vector3(270, 180, 0);
            // The prefab is chosen at creation, so changing _useSpaceCoins later leaves existing
            // holders unchanged.
            coinHolder.resourcePath = _useSpaceCoins ? "Prefabs/Pickups/Space/SpaceCoin" : "Prefabs/Pickups/Coin";
            _coinHolders.Add(coinHolder);
        }
    }

    private void Refresh()
    {
        _coinHoldersIterator = 0;
        _coinCounter = 0;
        // Integer Random.Range excludes its upper bound, giving lane -1, 0 or 1. Equal previous
        // and current lanes keep x fixed until the first change, whatever _laneChangeStartDistance
        // holds.
        _currentLane = _previousLane = Random.Range(-1, 2);
        _coinOffset = 0;

        for (int i = 0; i < _coinHolders.Count; ++i)
        {
            RepositionCoinHolder(_coinHolders[i]);
        }
    }

    private void RepositionCoinHolder(PrefabHolder coinHolder)
    {
        // Example: with coinAmountForLaneChange 3, spacing 1 and laneChangeDistance 2, the coin at
        // offset 2 starts a change. The coin at offset 3 sits halfway between the lanes, and the
        // one at offset 4 reaches the new lane.
        float xCoord = Mathf.Lerp(_previousLane, _currentLane, Mathf.InverseLerp(_laneChangeStartDistance, _laneChangeStartDistance + laneChangeDistance, _coinOffset));
        coinHolder.transform.localPosition = new Vector3(xCoord, _coinOffset, 0);
        
        if (++_coinCounter >= coinAmountForLaneChange)
        {
            _previousLane = _currentLane;
            _laneChangeStartDistance = _coinOffset;

            // Outer lanes step toward the center, and the center moves either way with equal
            // chance, so x stays within the three lanes.
            if (_currentLane < 0)
            {
                _currentLane++;
            }
            else if (_currentLane > 0)
            {
                _currentLane--;
            }
            else
            {
                if (Random.value < 0.5f)
                {
                    _currentLane--;
                }
                else
                {
                    _currentLane++;
                }
            }

            _coinCounter = 0;
        }

        // Spacing is at least one unit.
        _coinOffset += Mathf.Max(distanceBetweenCoins, 1);
    }

    private void CreateCoinInstances()
    {
        if (_coinHolders != null)
        {
            foreach (PrefabHolder coinHolder in _coinHolders)
            {
                coinHolder.CreatePrefabInstance(true);
            }
        }
    }

    private void RemoveCoinInstances()
    {
        if (_coinHolders != null)
        {
            foreach (PrefabHolder coinHolder in _coinHolders)
            {
                coinHolder.RemovePrefabInstance();
            }
        }
    }
}
