using UnityEngine;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

/// <summary>
/// Counts coins collected while the player is in space.
/// </summary>
public class CoinsInSpaceTarget : Target
{
	/// <summary>
	/// Last seen run coin count; a rise above it is what was just collected.
	/// </summary>
	private int _lastLevelCoinsAmount;

	public CoinsInSpaceTarget(int targetAmountIn) : base(targetAmountIn)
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
		string description = string.Format(Singleton<LanguageManager>.Instance.GetLanguageText("Target coins in space"), _targetAmount);
		if (_singleRun)
		{
			description += Singleton<LanguageManager>.Instance.GetLanguageText("Single run suffix");
		}

		return description;
	}

	private void _HandleLevelCoinsChanged()
	{
		int levelCoinsAmount = DataManager.instance.GetLevelCoins(true);
		if (_lastLevelCoinsAmount < levelCoinsAmount && PlayerController.instance.IsInSpace)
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
