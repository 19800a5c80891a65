using System.Collections.Generic;
using UnityEngine;
using InfiniteRunner.Game;

/// <summary>
/// Holds the missions and the three current ones. Current missions are taken in registration
/// order (InitMissionsCommand registers them tier by tier), skipping those already completed and
/// rewarded; a slot is null when none is left. Completed current missions are rewarded at the end
/// of a run: each one adds a step of progress, and reaching the required progress raises the score
/// multiplier. The requirement starts at 3 and grows by one with each raise, so the 63 missions give
/// nine raises, to x10. Once all are done, the missions start over and each 12 completed give a
/// surprise crate.
/// </summary>
public class MissionsManager : Singleton<MissionsManager>
{
	public delegate void MissionsEvent();

	/// <summary>
	/// Raised when the last mission is rewarded for the first time.
	/// </summary>
	public event MissionsEvent OnAllMissionsCompleted;

	private const int _CURRENT_OBJECTIVES_AMOUNT			= 3;
	private const int _REQUIRED_MISSIONS_PROGRESS_BASE		= 3;

	private const string _CURRENT_OBJECTIVE_SAVE_ID			= "CURRENT_MISSION_";
	private const string _MISSIONS_PROGRESS_SAVE_ID			= "MISSIONS_PROGRESS";
	private const string _MULTIPLIER_INCREASES_SAVE_ID		= "MISSIONS_MULTIPLIER_INCREASES";
	private const string _ALL_MISSIONS_COMPLETED_SAVE_ID	= "ALL_MISSIONS_COMPLETED";

	/// <summary>
	/// All missions, in registration (tier) order.
	/// </summary>
	private List<Objective> _objectives;
	private List<Objective> _currentObjectives;
	/// <summary>
	/// Completed missions waiting for the in-run banner, the first one showing.
	/// </summary>
	private List<Objective> _bannerObjectives;

	private int _currentMissionsProgress;
	/// <summary>
	/// Score multiplier raises earned so far; DataManager does not keep them, so Start gives them
	/// back to it.
	/// </summary>
	private int _multiplierIncreases;
	private bool _allMissionsCompleted;

	/// <summary>
	/// Must run before any mission registers, and before DataManager.Start reads
	/// allMissionsCompleted.
	/// </summary>
	public override void Init()
	{
		_objectives			= new List<Objective>();
		_currentObjectives	= new List<Objective>();
		_bannerObjectives	= new List<Objective>();

		_currentMissionsProgress	= PlayerPrefs.GetInt(_MISSIONS_PROGRESS_SAVE_ID, 0);
		_multiplierIncreases		= PlayerPrefs.GetInt(_MULTIPLIER_INCREASES_SAVE_ID, 0);
		_allMissionsCompleted		= PlayerPrefs.GetInt(_ALL_MISSIONS_COMPLETED_SAVE_ID, 0) == 1;
	}

	/// <summary>
	/// Runs after every Awake, so the missions are registered and the game objects their targets
	/// listen to exist. Restores the multiplier and the current missions, and activates them.
	/// </summary>
	private void Start()
	{
		// Once all missions are done DataManager.Start sets the final multiplier itself.
		if (!_allMissionsCompleted)
		{
			for (int i = 0; i < _multiplierIncreases; i++)
			{
				DataManager.instance.IncreaseScoreMultiplier();
			}
		}

		for (int i = 0; i < _CURRENT_OBJECTIVES_AMOUNT; i++)
		{
			string objectiveID = PlayerPrefs.GetString(_CURRENT_OBJECTIVE_SAVE_ID + i, string.Empty);
			Objective objective = _objectives.Find(o => o.id == objectiveID && !o.completedAndRewarded);
			_currentObjectives.Add(objective);

			// A completed mission waits for its reward without listening.
			if (objective != null && !objective.completed)
			{
				objective.Activate();
			}
		}

		_FillEmptySlots();
		_Save();
	}

	public void RegisterObjective(Objective objective)
	{
		_objectives.Add(objective);
		objective.OnObjectiveCompleted += _HandleObjectiveCompleted;
	}

	/// <summary>
	/// Called when a run starts (false: the last run's unsaved progress is dropped) and when a run
	/// is completed (true: progress over runs is kept).
	/// </summary>
	public void ResetCurrentMissionsForNewRun(bool runCompleted)
	{
		_bannerObjectives.Clear();

		foreach (Objective objective in _currentObjectives)
		{
			if (objective != null)
			{
				objective.ResetForNewRun(runCompleted);
			}
		}
	}

	/// <summary>
	/// Rewards the completed current missions and puts the next missions in their slots, keeping
	/// the other slots in place (CurrentMissionsItem moves new missions into the freed items).
	/// </summary>
	public void ReplaceAndReward()
	{
		for (int i = 0; i < _currentObjectives.Count; i++)
		{
			Objective objective = _currentObjectives[i];
			if (objective != null && objective.completed)
			{
				objective.RewardAndSaveCompletion();
				_currentObjectives[i] = null;

				_AddMissionsProgress();
			}
		}

		if (_objectives.TrueForAll(o => o.completedAndRewarded))
		{
			if (!_allMissionsCompleted)
			{
				_allMissionsCompleted = true;

				if (OnAllMissionsCompleted != null)
				{
					OnAllMissionsCompleted();
				}
			}

			// All done: the missions start over.
			foreach (Objective objective in _objectives)
			{
				objective.ResetCompletion();
			}
		}

		_FillEmptySlots();
		_Save();
	}

	/// <summary>
	/// One step towards the next reward: a multiplier raise, or a crate once all missions are done.
	/// </summary>
	private void _AddMissionsProgress()
	{
		_currentMissionsProgress++;

		if (_currentMissionsProgress >= requiredMissionsProgress)
		{
			_currentMissionsProgress = 0;

			if (_allMissionsCompleted)
			{
				DataManager.instance.AddToConsumableAmount(1, Consumable.SURPRISE_CRATE, false);
			}
			else
			{
				_multiplierIncreases++;
				DataManager.instance.IncreaseScoreMultiplier();
			}
		}
	}

	/// <summary>
	/// Puts the first missions (in registration order) that are neither rewarded nor current into
	/// the empty slots, and activates them.
	/// </summary>
	private void _FillEmptySlots()
	{
		for (int i = 0; i < _currentObjectives.Count; i++)
		{
			if (_currentObjectives[i] == null)
			{
				Objective objective = _objectives.Find(o => !o.completedAndRewarded && !_currentObjectives.Contains(o));
				_currentObjectives[i] = objective;

				if (objective != null && !objective.completed)
				{
					objective.Activate();
				}
			}
		}
	}

	/// <summary>
	/// Shows the completed mission on the in-game view's banner (MissionCompletedItem), one at a
	/// time; with no run on screen (a mission skipped in the shop) there is no banner.
	/// </summary>
	private void _HandleObjectiveCompleted(Objective objective)
	{
		_bannerObjectives.Add(objective);

		if (_bannerObjectives.Count == 1)
		{
			_ShowNextBanner();
		}
	}

	private void _ShowNextBanner()
	{
		MissionCompletedItem banner = FindObjectOfType<MissionCompletedItem>();
		if (banner == null)
		{
			_bannerObjectives.Clear();
			return;
		}

		banner.OnDisplayCompleted -= _HandleBannerDisplayCompleted;
		banner.OnDisplayCompleted += _HandleBannerDisplayCompleted;
		banner.Init();
		banner.Show(_bannerObjectives[0]);
	}

	private void _HandleBannerDisplayCompleted()
	{
		// The list is emptied when a new run starts, even while a banner is showing.
		if (_bannerObjectives.Count > 0)
		{
			_bannerObjectives.RemoveAt(0);
		}

		if (_bannerObjectives.Count > 0)
		{
			_ShowNextBanner();
		}
	}

	private void _Save()
	{
		for (int i = 0; i < _currentObjectives.Count; i++)
		{
			PlayerPrefs.SetString(_CURRENT_OBJECTIVE_SAVE_ID + i, (_currentObjectives[i] != null) ? _currentObjectives[i].id : string.Empty);
		}

		PlayerPrefs.SetInt(_MISSIONS_PROGRESS_SAVE_ID, _currentMissionsProgress);
		PlayerPrefs.SetInt(_MULTIPLIER_INCREASES_SAVE_ID, _multiplierIncreases);
		PlayerPrefs.SetInt(_ALL_MISSIONS_COMPLETED_SAVE_ID, _allMissionsCompleted ? 1 : 0);
		PlayerPrefs.Save();
	}

	#region --- Get & Set ---
	/// <summary>
	/// Always three slots once started; a slot is null when no mission is left for it.
	/// </summary>
	public List<Objective> currentObjectives
	{
		get { return _currentObjectives; }
	}

	public bool allMissionsCompleted
	{
		get { return _allMissionsCompleted; }
	}

	public int currentMissionsProgress
	{
		get { return _currentMissionsProgress; }
	}

	/// <summary>
	/// 3, 4, 5 ... 11 completed missions for each multiplier raise; then 12 for each crate.
	/// </summary>
	public int requiredMissionsProgress
	{
		get { return _REQUIRED_MISSIONS_PROGRESS_BASE + _multiplierIncreases; }
	}
	#endregion
}
