using InfiniteRunner.Player;

/// <summary>
/// Broken by a coin collected while the player is in space.
/// </summary>
public class NoCoinsInSpaceRestriction : NoCoinsRestriction
{
	public override string GetRestrictionDescription()
	{
		return Singleton<LanguageManager>.Instance.GetLanguageText("Restriction coins in space");
	}

	protected override void _HandleLevelCoinsChanged()
	{
		if (PlayerController.instance.IsInSpace)
		{
			base._HandleLevelCoinsChanged();
		}
	}
}
