using UnityEngine;
using InfiniteRunner.InfiniteObjects;

/// <summary>
/// One layout of obstacles and pickups for a level piece, loaded from Resources
/// ("BlockVariants/..."). Its contents are PrefabHolders, filled from the pools when the variant is
/// laid on a block and emptied when the block is removed. It is picked only while the player's
/// speed is within [minSpeed, maxSpeed].
/// </summary>
public class BlockVariant : MonoBehaviour
{
	public float minSpeed;
	/// <summary>
	/// No upper limit unless one is set.
	/// </summary>
	public float maxSpeed = float.MaxValue;

	private PrefabHolder[] _prefabHolders;

	/// <summary>
	/// Fills every holder of the variant with an instance placed on it.
	/// </summary>
	public void CreatePrefabInstances()
	{
		foreach (PrefabHolder prefabHolder in _GetPrefabHolders())
		{
			prefabHolder.CreatePrefabInstance(true);
		}

		_SetLetters();
	}

	/// <summary>
	/// The variant's letters, in holder order, take the run's collect word one slot each; letters
	/// past the word's end, or all of them once the word is complete, are handed back. The first
	/// word is drawn when the first letters are laid; each new run draws its own
	/// (GameManager.RestartGame).
	/// </summary>
	private void _SetLetters()
	{
		int index = 0;
		foreach (PrefabHolder prefabHolder in _GetPrefabHolders())
		{
			CollectLetter letter = prefabHolder.GetComponentInChildren<CollectLetter>(true);
			if (letter == null)
			{
				continue;
			}

			CollectableCoinsManager collectableCoinsManager = CollectableCoinsManager.instance;
			// No word has been drawn until SetCollectWord fills the shown string ("- - - -").
			if (string.IsNullOrEmpty(collectableCoinsManager._showCollectedString))
			{
				collectableCoinsManager.SetCollectWord();
			}
			if (collectableCoinsManager.fullCollect || index >= collectableCoinsManager.GetWordLenght())
			{
				prefabHolder.RemovePrefabInstance();
				continue;
			}

			letter._letter = collectableCoinsManager.GetLetter(index);
			letter.Set(index);
			index++;
		}
	}

	/// <summary>
	/// Hands every holder's instance back to its pool.
	/// </summary>
	public void Clear()
	{
		foreach (PrefabHolder prefabHolder in _GetPrefabHolders())
		{
			prefabHolder.RemovePrefabInstance();
		}
	}

	/// <summary>
	/// The variant's own holders, inactive ones included, looked up once before any instance is
	/// placed, so holders inside the placed prefabs are not taken for the variant's.
	/// </summary>
	private PrefabHolder[] _GetPrefabHolders()
	{
		if (_prefabHolders == null)
		{
			_prefabHolders = GetComponentsInChildren<PrefabHolder>(true);
		}

		return _prefabHolders;
	}
}
