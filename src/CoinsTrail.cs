using InfiniteRunner.Player;

/// <summary>
/// The coin trail in space (under PortalManager's space root) is a DynamicCoinTrail, set to use
/// space coins; this names its Clear and Generate the way PortalManager calls them. PortalManager
/// lays it on leaving space, for the next trip, while the space root lies far behind the player, so
/// it recycles its coins only while the player is in space: they are kept until the player flies
/// through them.
/// </summary>
public class CoinsTrail : DynamicCoinTrail
{
	void Awake()
	{
		PlayerController.instance.OnSpaceTransition += inSpace => enabled = inSpace;
	}

	public void ClearTrail()
	{
		Clear();
	}

	public void GenerateTrail()
	{
		Generate();
	}
}
