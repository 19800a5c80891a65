/// <summary>
/// The music tracks. Current stands for the track last chosen, to pause or resume it.
/// </summary>
public enum BackgroundMusic
{
	Menu,
	Normal,
	Boss,
	Shop,
	Current
}
