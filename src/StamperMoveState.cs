/// <summary>
/// The move a stamper is making; NoN means it is standing still.
/// </summary>
public enum StamperMoveState
{
	NoN		= 0,
	Up		= 1,
	Down	= 2,
	Left	= 3,
	Right	= 4
}
