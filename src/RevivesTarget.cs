/*
 * Target that counts increases in the level's secondary coin count, read through
 * GetLevelCoins(false). It keeps the last amount seen and adds only positive differences to
 * progress. A data reset or a start from revive moves that baseline so those changes are not
 * counted, and Deactivate unsubscribes only from managers that still exist.
 */
using UnityEngine;
using InfiniteRunner.Game;

/// <summary>
/// Controls the revives target
/// </summary>
public class RevivesTarget : Target {
	#region Private Variables
	int _lastLevelRevivesAmount = 0;
	#endregion

	#region Constructor
	public RevivesTarget(int targetAmountIn) : base(targetAmountIn) {}
	#endregion

	#region Target Methods
	public override void Activate() {
		DataManager.instance.OnLevelSecondaryCoinsChanged += _HandleLevelRevivesAmountChanged;
		DataManager.instance.OnReset += _HandleDataReset;
		GameManager.instance.OnStartGame += _HandleStartGame;
	}

	public override void Deactivate() {
		if (DataManager.instance != null) {
			DataManager.instance.OnLevelSecondaryCoinsChanged -= _HandleLevelRevivesAmountChanged;
			DataManager.instance.OnReset -= _HandleDataReset;
		}
		if (GameManager.instance != null) {
			GameManager.instance.OnStartGame -= _HandleStartGame;
		}
	}

	public override string GetTargetDescription() {
		// Placeholder 0 gets the target amount and placeholder 1 the localized "Revives" text.
		string description = string.Format(LanguageManager.Instance.GetLanguageText("Target revives"), _targetAmount, LanguageManager.Instance.GetLanguageText("Revives"));
		if (_singleRun) {
			description += LanguageManager.Instance.GetLanguageText("Single run suffix");
		}
		return description;
	}
	#endregion

	#region Event Handlers
	void _HandleLevelRevivesAmountChanged() {
		int levelRevivesAmount = DataManager.instance.GetLevelCoins(false);
		// With a last amount of 3 and a new one of 5, progress gains 2; a drop to 1 adds nothing
		// and makes 1 the new baseline.
		if (_lastLevelRevivesAmount < levelRevivesAmount) {
			_UpdateProgress(_progress + (levelRevivesAmount - _lastLevelRevivesAmount));
		}
		_lastLevelRevivesAmount = levelRevivesAmount;
	}

	void _HandleDataReset() {
		_lastLevelRevivesAmount = DataManager.instance.GetLevelCoins(false);
	}
	
	void _HandleStartGame(bool fromRevive) {
		if (fromRevive) {
			_lastLevelRevivesAmount = DataManager.instance.GetLevelCoins(false);
		}
	}
	#endregion
}
