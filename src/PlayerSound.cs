/// <summary>
/// The hero's own sounds, played by the character's CharacterAudioManager.
/// </summary>
public enum PlayerSound
{
	Jump,
	Land,
	Strafe
}
