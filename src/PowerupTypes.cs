/// <summary>
/// The power-ups a pickup, the shop or a scooter can give. The order is that of their registration
/// (InitPowerupsCommand), after None.
/// </summary>
public enum PowerupTypes
{
	None			= 0,
	DoubleCoin		= 1,
	CoinMagnet		= 2,
	Shield			= 3,
	SpeedIncrease	= 4,
	ScoreDoubler	= 5,
	PowerJump		= 6,
	Boost			= 7
}
