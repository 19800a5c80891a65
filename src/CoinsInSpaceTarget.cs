using InfiniteRunner.Player;

/// <summary>
/// Counts coins collected while the player is in space.
/// </summary>
public class CoinsInSpaceTarget : CoinsWhileTarget
{
	public CoinsInSpaceTarget(int targetAmountIn) : base(targetAmountIn, "Target coins in space")
	{
	}

	protected override bool _IsCounting()
	{
		return PlayerController.instance.IsInSpace;
	}
}
