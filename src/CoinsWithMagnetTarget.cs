using UnityEngine;
using InfiniteRunner.Game;

/// <summary>
/// Counts coins collected while a Coin Magnet is active.
/// </summary>
public class CoinsWithMagnetTarget : Target
{
	/// <summary>
	/// Last seen run coin count; a rise above it is what was just collected.
	/// </summary>
	private int _lastLevelCoinsAmount;

	public CoinsWithMagnetTarget(int targetAmountIn) : base(targetAmountIn)
	{
	}

	public override void Activate()
	{
		_lastLevelCoinsAmount = DataManager.instance.GetLevelCoins(true);
		DataManager.instance.OnLevelPrimaryCoinsChanged += _HandleLevelCoinsChanged;
		DataManager.instance.OnReset += _HandleDataReset;
	}

	public override void Deactivate()
	{
		// The manager can already be gone at teardown, so unsubscribe only while it exists.
		if (DataManager.instance != null)
		{
			DataManager.instance.OnLevelPrimaryCoinsChanged -= _HandleLevelCoinsChanged;
			DataManager.instance.OnReset -= _HandleDataReset;
		}
	}

	public override string GetTargetDescription()
	{
		string description = string.Format(Singleton<LanguageManager>.Instance.GetLanguageText("Target coins with magnet"), _targetAmount);
		if (_singleRun)
		{
			description += Singleton<LanguageManager>.Instance.GetLanguageText("Single run suffix");
		}

		return description;
	}

	private void _HandleLevelCoinsChanged()
	{
		int levelCoinsAmount = DataManager.instance.GetLevelCoins(true);
		if (_lastLevelCoinsAmount < levelCoinsAmount && PowerupsManager.Instance.IsPowerupActive(PowerupTypes.CoinMagnet))
		{
			_UpdateProgress(_progress + (levelCoinsAmount - _lastLevelCoinsAmount));
		}
		_lastLevelCoinsAmount = levelCoinsAmount;
	}

	/// <summary>
	/// A new run starts the coin count again.
	/// </summary>
	private void _HandleDataReset()
	{
		_lastLevelCoinsAmount = DataManager.instance.GetLevelCoins(true);
	}
}
