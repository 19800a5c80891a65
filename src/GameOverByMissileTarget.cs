using UnityEngine;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

/// <summary>
/// Counts runs ended by a boss missile.
/// </summary>
public class GameOverByMissileTarget : Target
{
	public GameOverByMissileTarget(int targetAmountIn) : base(targetAmountIn)
	{
	}

	public override void Activate()
	{
		PlayerController.instance.OnGameOverByMissile += _HandleGameOverByMissile;
	}

	public override void Deactivate()
	{
		// The player can already be destroyed at teardown, so unsubscribe only while it exists.
		if (PlayerController.instance != null)
		{
			PlayerController.instance.OnGameOverByMissile -= _HandleGameOverByMissile;
		}
	}

	/// <summary>
	/// Achievement only; it has no text of its own.
	/// </summary>
	public override string GetTargetDescription()
	{
		return string.Empty;
	}

	/// <summary>
	/// PlayerController reports every missile hit; one that a shield takes leaves the run going and
	/// does not count.
	/// </summary>
	private void _HandleGameOverByMissile()
	{
		if (!GameManager.instance.IsGameActive())
		{
			_UpdateProgress(_progress + 1);
		}
	}
}
