/*
 * Target that adds one to progress for every portal exit raised by PortalManager, whichever
 * section follows. Activate subscribes, and Deactivate unsubscribes only when the player
 * controller instance is not null. The description formats the localized text with the target
 * amount and adds the single-run suffix for single-run targets.
 */
using UnityEngine;
using InfiniteRunner.Player;

/// <summary>
/// Controls the visit planets target
/// </summary>
public class VisitPlanetsTarget : Target {
	#region Constructor
	public VisitPlanetsTarget(int targetAmountIn) : base(targetAmountIn) {}
	#endregion

	#region Target Methods
	public override void Activate() {
		PortalManager.Instance.OnPortalExit += _HandlePortalExit;
	}

	public override void Deactivate() {
		if (PlayerController.instance != null) {
			PortalManager.Instance.OnPortalExit -= _HandlePortalExit;
		}
	}

	public override string GetTargetDescription() {
		string description = string.Format(LanguageManager.Instance.GetLanguageText("Target visit planets"), _targetAmount);
		if (_singleRun) {
			description += LanguageManager.Instance.GetLanguageText("Single run suffix");
		}
		return description;
	}
	#endregion

	#region Event Handlers
	void _HandlePortalExit() {
		_UpdateProgress(_progress + 1);
	}
	#endregion
}
