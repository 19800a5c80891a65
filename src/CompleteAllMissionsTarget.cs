using UnityEngine;

/// <summary>
/// Reached when every mission has been completed and rewarded.
/// </summary>
public class CompleteAllMissionsTarget : Target
{
	public CompleteAllMissionsTarget(int targetAmountIn) : base(targetAmountIn)
	{
	}

	/// <summary>
	/// Missions completed before this target was activated count at once.
	/// </summary>
	public override void Activate()
	{
		Singleton<MissionsManager>.Instance.OnAllMissionsCompleted += _HandleAllMissionsCompleted;

		if (Singleton<MissionsManager>.Instance.allMissionsCompleted)
		{
			_HandleAllMissionsCompleted();
		}
	}

	public override void Deactivate()
	{
		// The manager can already be gone at teardown, so unsubscribe only while it exists.
		if (MissionsManager.Exists())
		{
			Singleton<MissionsManager>.Instance.OnAllMissionsCompleted -= _HandleAllMissionsCompleted;
		}
	}

	/// <summary>
	/// Achievement only; it has no text of its own.
	/// </summary>
	public override string GetTargetDescription()
	{
		return string.Empty;
	}

	private void _HandleAllMissionsCompleted()
	{
		_UpdateProgress(_targetAmount);
	}
}
