using UnityEngine;
using InfiniteRunner.Game;

/// <summary>
/// Broken by any coin collected in the run.
/// </summary>
public class NoCoinsRestriction : Restriction
{
	public override void Activate()
	{
		DataManager.instance.OnLevelPrimaryCoinsChanged += _HandleLevelCoinsChanged;
	}

	public override void Deactivate()
	{
		// The manager can already be gone at teardown, so unsubscribe only while it exists.
		if (DataManager.instance != null)
		{
			DataManager.instance.OnLevelPrimaryCoinsChanged -= _HandleLevelCoinsChanged;
		}
	}

	public override string GetRestrictionDescription()
	{
		return Singleton<LanguageManager>.Instance.GetLanguageText("Restriction coins");
	}

	/// <summary>
	/// The run's coin count only changes when a coin is collected.
	/// </summary>
	protected virtual void _HandleLevelCoinsChanged()
	{
		_Break();
	}
}
