/*
 * Target that adds one to progress on each portal exit where InfiniteObjectManager's current level
 * section equals the section given to the constructor. It listens to the same portal exit event as
 * VisitPlanetsTarget but filters by section.
 */
using UnityEngine;
using InfiniteRunner.Player;

/// <summary>
/// Controls the visit planet with ID target
/// </summary>
public class VisitPlanetWithIDTarget : Target {
	#region Private Variables
	LevelSection _levelID;
	#endregion

	#region Lifecycle Methods
	public VisitPlanetWithIDTarget(int targetAmountIn, LevelSection levelIDIn) : base(targetAmountIn) {
		_levelID = levelIDIn;
	}
	#endregion

	#region Public Methods
	public override void Activate() {
		PortalManager.Instance.OnPortalExit += _HandlePortalExit;
	}

	public override void Deactivate() {
		if (PlayerController.instance != null) {
			PortalManager.Instance.OnPortalExit -= _HandlePortalExit;
		}
	}

	public override string GetTargetDescription() {
		return string.Empty;
	}
	#endregion

	#region Event handlers
	void _HandlePortalExit() {
		if (InfiniteObjectManager.Instance.CurrentLevelSection == _levelID) {
			_UpdateProgress(_progress + 1);
		}
	}
	#endregion
}
