/// <summary>
/// The three lanes; the value is the lane's x on the track.
/// </summary>
public enum SlotPosition
{
	Left	= -1,
	Center	= 0,
	Right	= 1
}
