/// <summary>
/// The looping background ambiences.
/// </summary>
public enum AmbientSound
{
	Space
}
