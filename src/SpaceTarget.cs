/*
 * Target that counts portal exits in a run, skipping the first exit after a fresh start. A
 * non-revive start clears _initialExitOccurred; the first exit then only sets the flag, and each
 * later exit adds one to progress. A revive keeps the flag, so exits after reviving all count.
 */
using UnityEngine;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

/// <summary>
/// Controls the space target
/// </summary>
public class SpaceTarget : Target {
	#region Privated Variables
	bool _initialExitOccurred = false;
	#endregion

	#region Constructor
	public SpaceTarget(int targetAmountIn) : base(targetAmountIn) {}
	#endregion

	#region Target Methods
	public override void Activate() {
		GameManager.instance.OnStartGame += _HandleStartGame;
		PortalManager.Instance.OnPortalExit += _HandlePortalExit;
	}

	public override void Deactivate() {
		if (GameManager.instance != null) {
			GameManager.instance.OnStartGame -= _HandleStartGame;
		}
		if (PlayerController.instance != null) {
			PortalManager.Instance.OnPortalExit -= _HandlePortalExit;
		}
	}

	public override string GetTargetDescription() {
		string description = string.Format(LanguageManager.Instance.GetLanguageText("Target space"), _targetAmount);
		if (_singleRun) {
			description += LanguageManager.Instance.GetLanguageText("Single run suffix");
		}
		return description;
	}
	#endregion

	#region Event Handlers
	void _HandleStartGame(bool fromRevive) {
		if (!fromRevive) {
			_initialExitOccurred = false;
		}
	}

	void _HandlePortalExit() {
		// Three exits in one fresh run add 2 to progress.
		if (!_initialExitOccurred) {
			_initialExitOccurred = true;
		} else {
			_UpdateProgress(_progress + 1);
		}
	}
	#endregion
}
