using UnityEngine;
using InfiniteRunner.Game;

/// <summary>
/// Counts coins collected while a condition of the subclass holds.
/// </summary>
public abstract class CoinsWhileTarget : Target
{
	private string _descriptionID;

	/// <summary>
	/// Last seen run coin count; a rise above it is what was just collected.
	/// </summary>
	private int _lastLevelCoinsAmount;

	protected CoinsWhileTarget(int targetAmountIn, string descriptionID) : base(targetAmountIn)
	{
		_descriptionID = descriptionID;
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
		string description = string.Format(Singleton<LanguageManager>.Instance.GetLanguageText(_descriptionID), _targetAmount);
		if (_singleRun)
		{
			description += Singleton<LanguageManager>.Instance.GetLanguageText("Single run suffix");
		}

		return description;
	}

	private void _HandleLevelCoinsChanged()
	{
		int levelCoinsAmount = DataManager.instance.GetLevelCoins(true);
		if (_lastLevelCoinsAmount < levelCoinsAmount && _IsCounting())
		{
			_UpdateProgress(_progress + (levelCoinsAmount - _lastLevelCoinsAmount));
		}
		_lastLevelCoinsAmount = levelCoinsAmount;
	}

	/// <summary>
	/// Whether a coin collected now counts.
	/// </summary>
	protected abstract bool _IsCounting();

	/// <summary>
	/// A new run starts the coin count again.
	/// </summary>
	private void _HandleDataReset()
	{
		_lastLevelCoinsAmount = DataManager.instance.GetLevelCoins(true);
	}
}
