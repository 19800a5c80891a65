/*
 * Powerup target that only changes its description: the localized shield text formatted with the
 * target amount and the powerup's own text ID, plus the single-run suffix when _singleRun is set.
 */
using UnityEngine;
using InfiniteRunner.Game;

/// <summary>
/// Controls the shield target
/// </summary>
public class ShieldsTarget : PowerupTarget {
	#region Constructor
	public ShieldsTarget(int targetAmountIn, PowerupTypes powerupTypeIn) : base(targetAmountIn, powerupTypeIn) {}
	#endregion

	#region Target Methods
	public override string GetTargetDescription() {
		string description = string.Format(LanguageManager.Instance.GetLanguageText("Target shield"), _targetAmount, LanguageManager.Instance.GetLanguageText(_powerupLanguageTextID));
		if (_singleRun) {
			description += LanguageManager.Instance.GetLanguageText("Single run suffix");
		}
		return description;
	}
	#endregion
}
