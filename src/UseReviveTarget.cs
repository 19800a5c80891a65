/*
 * Target that counts revives: each OnStartGame raised with fromRevive true adds one to progress,
 * and ordinary game starts are ignored. The handler is attached in Activate and removed in
 * Deactivate while GameManager is still present.
 */
using UnityEngine;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

/// <summary>
/// Controls the use revive target
/// </summary>
public class UseReviveTarget : Target {
	#region Constructor
	public UseReviveTarget(int targetAmountIn) : base(targetAmountIn) {}
	#endregion

	#region Target Methods
	public override void Activate() {
		GameManager.instance.OnStartGame += _HandleStartGame;
	}

	public override void Deactivate() {
		if (GameManager.instance != null) {
			GameManager.instance.OnStartGame -= _HandleStartGame;
		}
	}

	public override string GetTargetDescription() {
		string description = string.Format(LanguageManager.Instance.GetLanguageText("Target use revive"), _targetAmount);
		if (_singleRun) {
			description += LanguageManager.Instance.GetLanguageText("Single run suffix");
		}
		return description;
	}
	#endregion

	#region Event Handlers
	void _HandleStartGame(bool fromRevive) {
		if (fromRevive) {
			_UpdateProgress(_progress + 1);
		}
	}
	#endregion
}
