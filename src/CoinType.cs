/// <summary>
/// Two coin kinds, with Primary = 0 as the enum's default value.
/// </summary>
public enum CoinType
{
	Primary		= 0,
	Secondary	= 1
}
