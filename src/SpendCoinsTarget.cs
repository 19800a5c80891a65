/*
 * Target that adds every amount reported by DataManager's OnCoinsSpend to progress, so spending 30
 * and then 20 moves it by 50. It counts from Activate until Deactivate, which skips unsubscribing
 * when DataManager no longer exists.
 */
using UnityEngine;
using InfiniteRunner.Game;

/// <summary>
/// Controls the spending coins target
/// </summary>
public class SpendCoinsTarget : Target {
	#region Constructor
	public SpendCoinsTarget(int targetAmountIn) : base(targetAmountIn) {}
	#endregion

	#region Target Methods
	public override void Activate() {
		DataManager.instance.OnCoinsSpend += _HandleCoinsSpend;
	}

	public override void Deactivate() {
		if (DataManager.instance != null) {
			DataManager.instance.OnCoinsSpend -= _HandleCoinsSpend;
		}
	}

	public override string GetTargetDescription() {
		string description = string.Format(LanguageManager.Instance.GetLanguageText("Target spend coins"), _targetAmount);
		if (_singleRun) {
			description += LanguageManager.Instance.GetLanguageText("Single run suffix");
		}
		return description;
	}
	#endregion

	#region Event Handlers
	void _HandleCoinsSpend(int amount) {
		_UpdateProgress(_progress + amount);
	}
	#endregion
}
