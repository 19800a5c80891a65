/*
 * Target that adds one to progress on every OnRunMultiplierChanged event from DataManager, without
 * looking at the new multiplier value. Counting runs from Activate to Deactivate, which skips
 * removal when DataManager is already gone.
 */
using UnityEngine;
using InfiniteRunner.Game;

/// <summary>
/// Controls the use score tripers target
/// </summary>
public class UseScoreTriplersTarget : Target {
	#region Constructor
	public UseScoreTriplersTarget(int targetAmountIn) : base(targetAmountIn) {}
	#endregion

	#region Target Methods
	public override void Activate() {
		DataManager.instance.OnRunMultiplierChanged += _HandleRunMultiplierChanged;
	}

	public override void Deactivate() {
		if (DataManager.instance != null) {
			DataManager.instance.OnRunMultiplierChanged -= _HandleRunMultiplierChanged;
		}
	}

	public override string GetTargetDescription() {
		string description = string.Format(LanguageManager.Instance.GetLanguageText("Target use score triplers"), _targetAmount);
		if (_singleRun) {
			description += LanguageManager.Instance.GetLanguageText("Single run suffix");
		}
		return description;
	}
	#endregion

	#region Event Handlers
	void _HandleRunMultiplierChanged() {
		_UpdateProgress(_progress + 1);
	}
	#endregion
}
