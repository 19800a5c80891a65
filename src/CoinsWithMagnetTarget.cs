using InfiniteRunner.Game;

/// <summary>
/// Counts coins collected while a Coin Magnet is active.
/// </summary>
public class CoinsWithMagnetTarget : CoinsWhileTarget
{
	public CoinsWithMagnetTarget(int targetAmountIn) : base(targetAmountIn, "Target coins with magnet")
	{
	}

	protected override bool _IsCounting()
	{
		return PowerupsManager.Instance.IsPowerupActive(PowerupTypes.CoinMagnet);
	}
}
