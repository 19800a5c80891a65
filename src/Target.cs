using UnityEngine;

/// <summary>
/// What an objective asks for: an amount to reach, and the progress towards it. Subclasses listen
/// to one game event between Activate and Deactivate and report progress through _UpdateProgress.
/// Progress reached in a run is kept (saved under the objective's key) when the run is completed,
/// for targets over multiple runs; single-run targets start again from zero each run. Completion is
/// saved at once and is never undone by a new run.
/// </summary>
public abstract class Target
{
	public delegate void TargetEvent();

	/// <summary>
	/// Raised once, when progress first reaches the target amount.
	/// </summary>
	public event TargetEvent OnTargetCompleted;

	protected int _targetAmount;
	protected int _progress;
	/// <summary>
	/// Progress kept from earlier runs (or outside runs); the start value of each new run.
	/// </summary>
	protected int _savedProgress;
	protected bool _singleRun;

	private string _progressSaveID;
	/// <summary>
	/// True for targets whose progress is made outside a run (buying, spending, owning): every
	/// change is saved at once instead of at the end of a completed run.
	/// </summary>
	private bool _saveProgressImmediately;
	/// <summary>
	/// Set when a restriction was broken: the rest of this run adds nothing.
	/// </summary>
	private bool _runVoided;

	public Target(int targetAmountIn)
	{
		_targetAmount	= targetAmountIn;
		_progress		= 0;
		_savedProgress	= 0;
		_singleRun		= false;
	}

	/// <summary>
	/// Called by the owning Objective: the key its progress is saved under and how it is kept.
	/// Loads the saved progress.
	/// </summary>
	public void Init(string progressSaveIDIn, bool singleRunIn, bool saveProgressImmediatelyIn)
	{
		_progressSaveID				= progressSaveIDIn;
		_singleRun					= singleRunIn;
		_saveProgressImmediately	= saveProgressImmediatelyIn;
		_runVoided					= false;

		_savedProgress	= PlayerPrefs.GetInt(_progressSaveID, 0);
		_progress		= _savedProgress;
	}

	public abstract void Activate();

	public abstract void Deactivate();

	public abstract string GetTargetDescription();

	/// <summary>
	/// Completes the target at once (a skipped mission).
	/// </summary>
	public void ForceCompletion()
	{
		_runVoided = false;
		_UpdateProgress(_targetAmount);
	}

	/// <summary>
	/// A completed run keeps its progress for multiple-run targets; otherwise progress goes back to
	/// the saved value (zero for single-run targets). A completed target stays completed.
	/// </summary>
	public void ResetForNewRun(bool runCompleted)
	{
		if (completed)
		{
			return;
		}

		if (runCompleted && !_singleRun)
		{
			_SaveProgress();
		}

		_progress	= _savedProgress;
		_runVoided	= false;
	}

	/// <summary>
	/// Drops this run's progress and ignores the rest of the run; used when a restriction is
	/// broken. Does nothing once completed.
	/// </summary>
	public void VoidRunProgress()
	{
		if (completed)
		{
			return;
		}

		_progress	= _savedProgress;
		_runVoided	= true;
	}

	/// <summary>
	/// Forgets all progress, saved included, so the target can be played again.
	/// </summary>
	public void ResetProgress()
	{
		_progress	= 0;
		_runVoided	= false;
		_SaveProgress();
	}

	/// <summary>
	/// Sets the progress (capped at the target amount). Reaching the amount saves the progress and
	/// raises OnTargetCompleted; after that, and in a voided run, calls are ignored.
	/// </summary>
	protected void _UpdateProgress(int progressIn)
	{
		if (completed || _runVoided)
		{
			return;
		}

		_progress = Mathf.Min(progressIn, _targetAmount);

		if (completed || _saveProgressImmediately)
		{
			_SaveProgress();
		}

		if (completed && OnTargetCompleted != null)
		{
			OnTargetCompleted();
		}
	}

	private void _SaveProgress()
	{
		_savedProgress = _progress;
		PlayerPrefs.SetInt(_progressSaveID, _savedProgress);
		PlayerPrefs.Save();
	}

	#region --- Get & Set ---
	public int progress
	{
		get { return _progress; }
	}

	public int targetAmount
	{
		get { return _targetAmount; }
	}

	public bool completed
	{
		get { return _progress >= _targetAmount; }
	}
	#endregion
}
