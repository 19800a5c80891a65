using UnityEngine;

/// <summary>
/// A mission or achievement: an id, a target, and an optional restriction on the run. The target's
/// progress is saved under "&lt;id&gt;_PROGRESS" and the reward under "&lt;id&gt;_REWARDED".
/// </summary>
public class Objective
{
	public delegate void ObjectiveEvent(Objective objective);

	/// <summary>
	/// Raised once, when the target is reached (or the mission is skipped).
	/// </summary>
	public event ObjectiveEvent OnObjectiveCompleted;

	private const string _PROGRESS_SAVE_ID_SUFFIX	= "_PROGRESS";
	private const string _REWARDED_SAVE_ID_SUFFIX	= "_REWARDED";

	private string _id;
	private Target _target;
	private Restriction _restriction;
	private bool _completedAndRewarded;

	/// <summary>
	/// multipleRunsIn: progress adds up over runs; otherwise it must be made in one run.
	/// saveProgressImmediatelyIn: the progress is made outside a run (buying, spending, owning,
	/// maxing out), so each step is saved at once rather than when a run is completed, and starting
	/// a run does not discard it.
	/// </summary>
	public Objective(string idIn, Target targetIn, Restriction restrictionIn, bool multipleRunsIn, bool saveProgressImmediatelyIn)
	{
		_id				= idIn;
		_target			= targetIn;
		_restriction	= restrictionIn;

		_target.Init(_id + _PROGRESS_SAVE_ID_SUFFIX, !multipleRunsIn, saveProgressImmediatelyIn);
		_target.OnTargetCompleted += _HandleTargetCompleted;

		if (_restriction != null)
		{
			_restriction.OnRestrictionBroken += _HandleRestrictionBroken;
		}

		_completedAndRewarded = PlayerPrefs.GetInt(_id + _REWARDED_SAVE_ID_SUFFIX, 0) == 1;
	}

	/// <summary>
	/// Starts listening to the game. Call only for an objective that is not completed; it stops
	/// listening by itself on completion.
	/// </summary>
	public void Activate()
	{
		_target.Activate();

		if (_restriction != null)
		{
			_restriction.Activate();
		}
	}

	public void ResetForNewRun(bool runCompleted)
	{
		_target.ResetForNewRun(runCompleted);
	}

	public void RewardAndSaveCompletion()
	{
		_completedAndRewarded = true;
		PlayerPrefs.SetInt(_id + _REWARDED_SAVE_ID_SUFFIX, 1);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Makes the objective playable again: not rewarded, no progress.
	/// </summary>
	public void ResetCompletion()
	{
		_completedAndRewarded = false;
		PlayerPrefs.SetInt(_id + _REWARDED_SAVE_ID_SUFFIX, 0);
		_target.ResetProgress();
	}

	/// <summary>
	/// The target's text, then the restriction's, then (when asked, and once some progress is made)
	/// the amount still to go, e.g. "Score 500 points in one run, without collecting coins".
	/// </summary>
	public string GetDescription(bool showProgress)
	{
		string description = _target.GetTargetDescription();

		if (_restriction != null)
		{
			description += _restriction.GetRestrictionDescription();
		}

		if (showProgress && !completed && _target.progress > 0)
		{
			description += string.Format(Singleton<LanguageManager>.Instance.GetLanguageText("Progress suffix"), _target.targetAmount - _target.progress);
		}

		return description;
	}

	private void _Deactivate()
	{
		_target.Deactivate();

		if (_restriction != null)
		{
			_restriction.Deactivate();
		}
	}

	private void _HandleTargetCompleted()
	{
		_Deactivate();

		if (OnObjectiveCompleted != null)
		{
			OnObjectiveCompleted(this);
		}
	}

	private void _HandleRestrictionBroken()
	{
		_target.VoidRunProgress();
	}

	#region --- Get & Set ---
	public string id
	{
		get { return _id; }
	}

	public Target target
	{
		get { return _target; }
	}

	public bool completed
	{
		get { return _target.completed; }
	}

	public bool completedAndRewarded
	{
		get { return _completedAndRewarded; }
	}
	#endregion
}
