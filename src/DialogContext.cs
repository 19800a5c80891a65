/// <summary>
/// Dialog situations numbered from 1, with None = 0 as default, for the tutorial and bosses.
/// </summary>
public enum DialogContext
{
	None			= 0,
	TutorialStart	= 1,
	TutorialEnd		= 2,
	Boss1Encounter	= 3,
	Boss1Battle		= 4,
	Boss1Defeat		= 5,
	Boss2Encounter	= 6,
	Boss2Battle		= 7,
	Boss3Encounter	= 8,
	Boss3Battle		= 9,
	Boss3Defeat		= 10
}
