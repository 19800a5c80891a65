using UnityEngine;

/// <summary>
/// Counts scooters bought.
/// </summary>
public class BuyScooterTarget : Target
{
	public BuyScooterTarget(int targetAmountIn) : base(targetAmountIn)
	{
	}

	public override void Activate()
	{
		Singleton<CharacterManager>.Instance.OnScooterBought += _HandleScooterBought;
	}

	public override void Deactivate()
	{
		// The manager can already be gone at teardown, so unsubscribe only while it exists.
		if (CharacterManager.Exists())
		{
			Singleton<CharacterManager>.Instance.OnScooterBought -= _HandleScooterBought;
		}
	}

	/// <summary>
	/// Achievement only; it has no text of its own.
	/// </summary>
	public override string GetTargetDescription()
	{
		return string.Empty;
	}

	private void _HandleScooterBought()
	{
		_UpdateProgress(_progress + 1);
	}
}
