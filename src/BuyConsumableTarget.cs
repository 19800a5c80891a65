using UnityEngine;
using InfiniteRunner.Game;

/// <summary>
/// Counts purchases of one consumable, by its id.
/// </summary>
public class BuyConsumableTarget : Target
{
	private string _consumableID;

	public BuyConsumableTarget(int targetAmountIn, string consumableIDIn) : base(targetAmountIn)
	{
		_consumableID = consumableIDIn;
	}

	public override void Activate()
	{
		DataManager.instance.OnConsumableBought += _HandleConsumableBought;
	}

	public override void Deactivate()
	{
		// The manager can already be gone at teardown, so unsubscribe only while it exists.
		if (DataManager.instance != null)
		{
			DataManager.instance.OnConsumableBought -= _HandleConsumableBought;
		}
	}

	public override string GetTargetDescription()
	{
		// The format receives the count as {0} and the item name as {1}. The id is also the name's
		// language key; the plural key is the singular one plus "s" ("Surprise crates").
		string consumableLanguageTextID = (_targetAmount > 1) ? _consumableID + "s" : _consumableID;
		string description = string.Format(Singleton<LanguageManager>.Instance.GetLanguageText("Target buy consumables"), _targetAmount, Singleton<LanguageManager>.Instance.GetLanguageText(consumableLanguageTextID));
		if (_singleRun)
		{
			description += Singleton<LanguageManager>.Instance.GetLanguageText("Single run suffix");
		}

		return description;
	}

	private void _HandleConsumableBought(string consumableID)
	{
		if (consumableID == _consumableID)
		{
			_UpdateProgress(_progress + 1);
		}
	}
}
