using UnityEngine;

/// <summary>
/// Counts outfits bought.
/// </summary>
public class BuyOutfitTarget : Target
{
	public BuyOutfitTarget(int targetAmountIn) : base(targetAmountIn)
	{
	}

	public override void Activate()
	{
		Singleton<CharacterManager>.Instance.OnOutfitBought += _HandleOutfitBought;
	}

	public override void Deactivate()
	{
		// The manager can already be gone at teardown, so unsubscribe only while it exists.
		if (CharacterManager.Exists())
		{
			Singleton<CharacterManager>.Instance.OnOutfitBought -= _HandleOutfitBought;
		}
	}

	/// <summary>
	/// Achievement only; it has no text of its own.
	/// </summary>
	public override string GetTargetDescription()
	{
		return string.Empty;
	}

	private void _HandleOutfitBought()
	{
		_UpdateProgress(_progress + 1);
	}
}
