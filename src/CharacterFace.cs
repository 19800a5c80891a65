/// <summary>
/// Facial expressions for each character, numbered consecutively from 1, with None = 0 as the
/// default; not every character has every expression.
/// </summary>
public enum CharacterFace
{
	None			= 0,
	MessiDefault	= 1,
	MessiHappy		= 2,
	MessiSad		= 3,
	MessiSurprised	= 4,
	Boss1Default	= 5,
	Boss1Happy		= 6,
	Boss1Mad		= 7,
	Boss1Sad		= 8,
	Boss1Surprised	= 9,
	Boss2Default	= 10,
	Boss2Happy		= 11,
	Boss2Mad		= 12,
	Boss2Surprised	= 13,
	Boss3Default	= 14,
	Boss3Happy		= 15,
	Boss3Mad		= 16,
	Boss3Sad		= 17,
	Boss3Surprised	= 18
}
