using UnityEngine;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

/// <summary>
/// Broken by a coin collected while the player is in space.
/// </summary>
public class NoCoinsInSpaceRestriction : Restriction
{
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

	public override string GetRestrictionDescription()
	{
		return Singleton<LanguageManager>.Instance.GetLanguageText("Restriction coins in space");
	}

	private void _HandleLevelCoinsChanged()
	{
		if (PlayerController.instance.IsInSpace)
		{
			_Break();
		}
	}
}
