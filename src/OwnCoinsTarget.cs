using UnityEngine;
using InfiniteRunner.Game;

/// <summary>
/// Reached when the coins owned reach the amount; progress is the current coin total.
/// </summary>
public class OwnCoinsTarget : Target
{
	public OwnCoinsTarget(int targetAmountIn) : base(targetAmountIn)
	{
	}

	public override void Activate()
	{
		DataManager.instance.OnTotalPrimaryCoinsChanged += _HandleTotalCoinsChanged;
	}

	public override void Deactivate()
	{
		// The manager can already be gone at teardown, so unsubscribe only while it exists.
		if (DataManager.instance != null)
		{
			DataManager.instance.OnTotalPrimaryCoinsChanged -= _HandleTotalCoinsChanged;
		}
	}

	/// <summary>
	/// Achievement only; it has no text of its own.
	/// </summary>
	public override string GetTargetDescription()
	{
		return string.Empty;
	}

	private void _HandleTotalCoinsChanged()
	{
		_UpdateProgress(DataManager.instance.GetTotalCoins(true));
	}
}
