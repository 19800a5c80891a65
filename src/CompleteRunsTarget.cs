/*
 * Each run-completed event from GameManager adds one to progress; Activate subscribes, and
 * Deactivate unsubscribes only while a GameManager instance still exists.
 */
using UnityEngine;
using InfiniteRunner.Game;

/// <summary>
/// Counts completed runs (runs that reach the end-of-run missions screen).
/// </summary>
public class CompleteRunsTarget : Target
{
	public CompleteRunsTarget(int targetAmountIn) : base(targetAmountIn)
	{
	}

	public override void Activate()
	{
		GameManager.instance.OnRunCompleted += _HandleRunCompleted;
	}

	public override void Deactivate()
	{
		if (GameManager.instance != null)
		{
			GameManager.instance.OnRunCompleted -= _HandleRunCompleted;
		}
	}

	public override string GetTargetDescription()
	{
		// The format's {0} takes the target amount, and single-run targets get the suffix
		// appended.
		string description = string.Format(Singleton<LanguageManager>.Instance.GetLanguageText("Target complete runs"), _targetAmount);
		if (_singleRun)
		{
			description += Singleton<LanguageManager>.Instance.GetLanguageText("Single run suffix");
		}

		return description;
	}

	private void _HandleRunCompleted()
	{
		_UpdateProgress(_progress + 1);
	}
}
