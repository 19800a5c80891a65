/*
 * Target that adds one to progress each time the player controller's OnHeadStart event reports
 * activation, ignoring the event when it carries false. Activate subscribes, and Deactivate
 * unsubscribes if the player controller still exists.
 */
using UnityEngine;
using InfiniteRunner.Player;

/// <summary>
/// Controls the use headstarts target
/// </summary>
public class UseHeadstartsTarget : Target {
	#region Constructor
	public UseHeadstartsTarget(int targetAmountIn) : base(targetAmountIn) {}
	#endregion

	#region Target Methods
	public override void Activate() {
		PlayerController.instance.OnHeadStart += _HandleHeadstartChanged;
	}

	public override void Deactivate() {
		if (PlayerController.instance != null) {
			PlayerController.instance.OnHeadStart -= _HandleHeadstartChanged;
		}
	}

	public override string GetTargetDescription() {
		string description = string.Format(LanguageManager.Instance.GetLanguageText("Target use headstarts"), _targetAmount);
		if (_singleRun) {
			description += LanguageManager.Instance.GetLanguageText("Single run suffix");
		}
		return description;
	}
	#endregion

	#region Event Handlers
	void _HandleHeadstartChanged(bool activated) {
		if (activated) {
			_UpdateProgress(_progress + 1);
		}
	}
	#endregion
}
