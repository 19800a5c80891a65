using UnityEngine;
using InfiniteRunner.Game;

/// <summary>
/// Counts coins collected in runs.
/// </summary>
public class CoinsTarget : Target
{
	public CoinsTarget(int targetAmountIn) : base(targetAmountIn)
	{
	}

	public override void Activate()
	{
		DataManager.instance.OnLevelPrimaryCoinsChanged += _HandleLevelCoinsChanged;
	}

	public override void Deactivate()
	{
		// The manager can already be gone at teardown, so unsubscribe only while it exists.
		if (DataManager.instance != null)
		{
			DataManager.instance.OnLevelPrimaryCoinsChanged -= _HandleLevelCoinsChanged;
		}
	}

	public override string GetTargetDescription()
	{
		// The format receives only the required count, as {0}.
		string description = string.Format(Singleton<LanguageManager>.Instance.GetLanguageText("Target coins"), _targetAmount);
		if (_singleRun)
		{
			description += Singleton<LanguageManager>.Instance.GetLanguageText("Single run suffix");
		}

		return description;
	}

	/// <summary>
	/// Progress is set, not incremented, as in PointsTarget: the saved progress plus the run's coins.
	/// </summary>
	private void _HandleLevelCoinsChanged()
	{
		_UpdateProgress(_savedProgress + DataManager.instance.GetLevelCoins(true));
	}
}
