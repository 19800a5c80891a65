/// <summary>
/// A condition an objective's run must keep, such as collecting no coins. Between Activate and
/// Deactivate it listens to the game and raises OnRestrictionBroken when the run breaks it; the
/// objective then voids that run's progress.
/// </summary>
public abstract class Restriction
{
	public delegate void RestrictionEvent();

	public event RestrictionEvent OnRestrictionBroken;

	public abstract void Activate();

	public abstract void Deactivate();

	/// <summary>
	/// Text appended to the target's description; it starts with its own separator (", ...").
	/// </summary>
	public abstract string GetRestrictionDescription();

	protected void _Break()
	{
		if (OnRestrictionBroken != null)
		{
			OnRestrictionBroken();
		}
	}
}
