/// <summary>
/// The coin trail in space (under PortalManager's space root) is a DynamicCoinTrail, set to use
/// space coins; this names its Clear and Generate the way PortalManager calls them.
/// </summary>
public class CoinsTrail : DynamicCoinTrail
{
	public void ClearTrail()
	{
		Clear();
	}

	public void GenerateTrail()
	{
		Generate();
	}
}
