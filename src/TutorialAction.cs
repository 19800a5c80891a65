/// <summary>
/// The steps a tutorial trigger asks for and the inputs the player gives in the tutorial.
/// </summary>
public enum TutorialAction
{
	Jump		= 0,
	Duck		= 1,
	Left		= 2,
	Right		= 3,
	DoubleTap	= 6,
	Completed	= 7
}
