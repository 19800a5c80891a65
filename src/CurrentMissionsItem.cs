/*
 * Drives a missions-and-rewards panel. Init caches the panel texts and the MissionItem rows, and
 * Show fills in the texts, sorts the rows into completed and uncompleted, and shows the multiplier
 * progress. ShowReplaceAndReward then runs a chain of animations. Completed rows slide out one by
 * one, each adding a step of progress. New objectives then slide into the freed rows, and the
 * chain ends by raising OnShowReplaceAndRewardCompleted. Each step continues when a MissionItem
 * tween sends its completion message back to this object, so Init, Show and ShowReplaceAndReward
 * must run in that order.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using InfiniteRunner.Game;

public class CurrentMissionsItem : MonoBehaviour
{
	public delegate void CurrentMissionsEvent();

	/// <summary>
	/// Raised once the replace-and-reward chain ends: at once when no row was completed, otherwise
	/// after the last new objective has moved in.
	/// </summary>
	public event CurrentMissionsEvent OnShowReplaceAndRewardCompleted;

	/// <summary>
	/// Used both as the wait before the first move-out and as the duration of the scale-back
	/// pulses.
	/// </summary>
	private const float _REPLACE_AND_REWARD_ANIMATION_DELAY	= 0.5f;
	/// <summary>
	/// Start scale of the reward and progress pulses, which then tween back to one.
	/// </summary>
	private const float _REWARDS_ANIMATION_SCALE			= 1.2f;

	private GameObject _missionsPanel;
	private GameObject _rewardsPanel;

	private Text _missionsHeader;
	private Text _rewardsHeader;
	private Text _rewardDescriptionText;
	private Text _rewardValueText;
	private GameObject _rewardIcon;
	private Text _progressDescriptionText;
	private Text _progressValueText;

	/// <summary>
	/// Rows in sibling order; row i shows currentObjectives[i].
	/// </summary>
	private List<MissionItem> _missionItems;
	/// <summary>
	/// Queue consumed from the front by _MoveOutCompletedMission.
	/// </summary>
	private List<MissionItem> _completedMissionItems;
	private List<MissionItem> _uncompletedMissionItems;
	/// <summary>
	/// Rows freed for new objectives, filled from the front by _MoveInNewMission.
	/// </summary>
	private List<MissionItem> _unusedMissionItems;
	private List<Objective> _newObjectives;

	/// <summary>
	/// Displayed values lag behind MissionsManager so the animation can step progress up one
	/// mission at a time.
	/// </summary>
	private int _displayedScoreMultiplier;
	private int _displayedCurrentProgress;
	private int _displayedRequiredProgress;

	public void Init()
	{
		_missionItems			= new List<MissionItem>();
		_completedMissionItems	= new List<MissionItem>();
		_uncompletedMissionItems= new List<MissionItem>();
		_unusedMissionItems		= new List<MissionItem>();
		_newObjectives			= new List<Objective>();

		_displayedScoreMultiplier	= 0;
		_displayedCurrentProgress	= 0;
		_displayedRequiredProgress	= 0;

		_missionsPanel				= transform.Find("MissionsPanel").gameObject;
		_missionsHeader				= _missionsPanel.transform.Find("MissionsHeader").GetComponent<Text>();
		_rewardsPanel				= transform.Find("RewardsPanel").gameObject;
		if (_rewardsPanel != null)
		{
			_rewardsHeader				= _rewardsPanel.transform.Find("RewardsHeader").GetComponent<Text>();
			_rewardDescriptionText		= _rewardsPanel.transform.Find("RewardDescriptionText").GetComponent<Text>();
			_rewardValueText			= _rewardsPanel.transform.Find("RewardValueText").GetComponent<Text>();
			_rewardIcon					= _rewardsPanel.transform.Find("RewardIcon").gameObject;
			_progressDescriptionText	= _rewardsPanel.transform.Find("ProgressDescriptionText").GetComponent<Text>();
			_progressValueText			= _rewardsPanel.transform.Find("ProgressValueText").GetComponent<Text>();
		}

		// Only children carrying a MissionItem become rows, so other children do not take up a
		// slot index.
		for (int i = 0; i < _missionsPanel.transform.childCount; i++)
		{
			MissionItem pMissionItem = _missionsPanel.transform.GetChild(i).GetComponent<MissionItem>();
			if (pMissionItem != null)
			{
				pMissionItem.Init();
				_missionItems.Add(pMissionItem);
			}
		}
	}

	public void Show()
	{
		_missionsHeader.text	= Singleton<LanguageManager>.Instance.GetLanguageText("Missions");
		_rewardsHeader.text		= Singleton<LanguageManager>.Instance.GetLanguageText("Rewards");

		// Once all missions are done, the reward is shown as an icon labelled "Surprise crate"
		// instead of a multiplier value.
		if (Singleton<MissionsManager>.Instance.allMissionsCompleted == true)
		{
			_rewardValueText.gameObject.SetActive(false);
			_rewardIcon.SetActive(true);

			_rewardDescriptionText.text	= Singleton<LanguageManager>.Instance.GetLanguageText("Surprise crate");
		}
		else
		{
			_rewardValueText.gameObject.SetActive(true);
			_rewardIcon.SetActive(false);

			_rewardDescriptionText.text	= Singleton<LanguageManager>.Instance.GetLanguageText("Multiplier increase");
		}

		_progressDescriptionText.text	= Singleton<LanguageManager>.Instance.GetLanguageText("Progress");

		_ShowCurrentMissions();
		if (_rewardsPanel != null)
		{
			// Snapshot of the manager's values, later advanced by _ShowRewardsProgressChanges.
			_displayedScoreMultiplier	= (int)DataManager.instance.scoreMultiplier;
			_displayedCurrentProgress	= Singleton<MissionsManager>.Instance.currentMissionsProgress;
			_displayedRequiredProgress	= Singleton<MissionsManager>.Instance.requiredMissionsProgress;

			_ShowRewardsProgress();
		}
	}

	public void Hide()
	{
		// The second argument also stops tweens on the child rows, which halts any move or
		// checkmark pulse in progress.
		iTween.Stop(gameObject, true);

		// Cancels the delayed first move-out if ShowReplaceAndReward was called but the delay had
		// not yet run out.
		CancelInvoke("_MoveOutCompletedMission");

		_rewardValueText.transform.localScale	= Vector3.one;
		_rewardIcon.transform.localScale		= Vector3.one;
		_progressValueText.transform.localScale	= Vector3.one;

		// Returns every row to x = 0, undoing a half-finished slide.
		foreach (MissionItem pMissionItem in _missionItems)
		{
			Vector3 position		= pMissionItem.transform.localPosition;
			position.x				= 0;
			pMissionItem.transform.localPosition	= position;
		}
	}

	/// <summary>
	/// Row i gets objective i, so there must be at least as many rows as objectives. Placeholder
	/// rows (null objective) join the completed group only when nothing is uncompleted. Example:
	/// objectives [done, null, open] give completed [0] and uncompleted [2, 1], so the placeholder
	/// stays in place.
	/// </summary>
	private void _ShowCurrentMissions()
	{
		List<Objective> currentObjectives	= Singleton<MissionsManager>.Instance.currentObjectives;

		_completedMissionItems	= new List<MissionItem>();
		_uncompletedMissionItems= new List<MissionItem>();
		List<MissionItem> missionItemsWithoutObjective = new List<MissionItem>();
		for (int i = 0; i < currentObjectives.Count; i++)
		{
			MissionItem pMissionItem = _missionItems[i];
			pMissionItem.ShowContent(currentObjectives[i]);

			if (pMissionItem.objective != null)
			{
				if (pMissionItem.objective.completed == true)
				{
					_completedMissionItems.Add(pMissionItem);
				}
				else
				{
					_uncompletedMissionItems.Add(pMissionItem);
				}
			}
			else
			{
				missionItemsWithoutObjective.Add(_missionItems[i]);
			}
		}

		if (_uncompletedMissionItems.Count == 0)
		{
			_completedMissionItems.AddRange(missionItemsWithoutObjective);
		}
		else
		{
			_uncompletedMissionItems.AddRange(missionItemsWithoutObjective);
		}
	}

	private void _ShowRewardsProgress()
	{
		// Shows the next multiplier, one above the current one: a multiplier of 2 shows "x3".
		_rewardValueText.text	= "x" + (_displayedScoreMultiplier + 1);
		_progressValueText.text	= _displayedCurrentProgress + "/" + _displayedRequiredProgress;
	}

	/// <summary>
	/// Called once per completed mission that moves out. Only an exact match with the required
	/// count counts as a level-up. Example: 4/5 becomes 5, which equals 5, so the multiplier and
	/// the new required count are re-read from the manager and progress restarts at 0.
	/// </summary>
	private void _ShowRewardsProgressChanges()
	{
		_displayedCurrentProgress++;
		if (_displayedCurrentProgress == _displayedRequiredProgress)
		{
			_displayedScoreMultiplier	= (int)DataManager.instance.scoreMultiplier;
			_displayedCurrentProgress	= 0;
			_displayedRequiredProgress	= Singleton<MissionsManager>.Instance.requiredMissionsProgress;

			GameObject animationObject	= null;
			if (Singleton<MissionsManager>.Instance.allMissionsCompleted == true)
			{
				// The switch from value to icon happens only on the first level-up after all
				// missions are done.
				if (_rewardValueText.gameObject.activeInHierarchy == true)
				{
					_rewardValueText.gameObject.SetActive(false);
					_rewardIcon.gameObject.SetActive(true);

					_rewardDescriptionText.text	= Singleton<LanguageManager>.Instance.GetLanguageText("Surprise crate");
				}

				animationObject	= _rewardIcon;
			}
			else
			{
				animationObject	= _rewardValueText.gameObject;
			}

			animationObject.transform.localScale	= new Vector3(_REWARDS_ANIMATION_SCALE, _REWARDS_ANIMATION_SCALE, 1);

			Hashtable param	= new Hashtable();
			param.Add("scale"	, Vector3.one);
			param.Add("delay"	, 0f);
			param.Add("time"	, _REPLACE_AND_REWARD_ANIMATION_DELAY);
			param.Add("easetype", "easeInBack");
			iTween.ScaleTo(animationObject, param);
		}

		// Refreshes the text after any reset; the progress label pulses on every step, not only on
		// level-ups.
		_ShowRewardsProgress();

		_progressValueText.transform.localScale	= new Vector3(_REWARDS_ANIMATION_SCALE, _REWARDS_ANIMATION_SCALE, 1);

		Hashtable param2	= new Hashtable();
		param2.Add("scale"	, Vector3.one);
		param2.Add("delay"	, 0f);
		param2.Add("time"	, _REPLACE_AND_REWARD_ANIMATION_DELAY);
		param2.Add("easetype", "easeInBack");
		iTween.ScaleTo(_progressValueText.gameObject, param2);
	}

	/// <summary>
	/// Uses the row lists built by the last Show. When nothing is completed, the event fires at
	/// once and no new objectives are moved in.
	/// </summary>
	public void ShowReplaceAndReward()
	{
		if (_completedMissionItems.Count > 0)
		{
			// Invoked by name, so renaming _MoveOutCompletedMission breaks this call and the
			// CancelInvoke in Hide.
			Invoke("_MoveOutCompletedMission", _REPLACE_AND_REWARD_ANIMATION_DELAY);
		}
		else
		{
			if (OnShowReplaceAndRewardCompleted != null)
			{
				OnShowReplaceAndRewardCompleted();
			}
		}
	}

	/// <summary>
	/// Handles one step of the chain. It pops the front row, and placeholder rows slide out without
	/// adding progress. Passing this gameObject makes the row's tween call
	/// _HandleMissionItemMoveOutCompleted here, which re-enters this method until the queue is
	/// empty.
	/// </summary>
	private void _MoveOutCompletedMission()
	{
		if (_completedMissionItems.Count > 0)
		{
			if (_completedMissionItems[0].objective != null)
			{
				_ShowRewardsProgressChanges();
			}
			_completedMissionItems[0].MoveOut(gameObject);
			_completedMissionItems.RemoveAt(0);
		}
		else
		{
			_StartMoveInNewMissions();
		}
	}

	/// <summary>
	/// Copies the manager's current objectives and drops those still shown on uncompleted rows;
	/// every other row becomes free. Example: objectives now [D, E, C] with row 2 still showing C
	/// give new [D, E] and free [row 0, row 1].
	/// </summary>
	private void _StartMoveInNewMissions()
	{
		_unusedMissionItems	= new List<MissionItem>();
		_newObjectives		= new List<Objective>(Singleton<MissionsManager>.Instance.currentObjectives);

		foreach (MissionItem pMissionItem in _missionItems)
		{
			if (_uncompletedMissionItems.Contains(pMissionItem) == true)
			{
				_newObjectives.Remove(pMissionItem.objective);
			}
			else
			{
				_unusedMissionItems.Add(pMissionItem);
			}
		}
		_MoveInNewMission();
	}

	/// <summary>
	/// Fills free rows in order and assumes there are at least as many free rows as new objectives;
	/// each move-in completion re-enters here through _HandleMissionItemMoveInCompleted.
	/// </summary>
	private void _MoveInNewMission()
	{
		if (_newObjectives.Count > 0)
		{
			_unusedMissionItems[0].ShowContent(_newObjectives[0]);
			_unusedMissionItems[0].MoveIn(gameObject);
			_unusedMissionItems.RemoveAt(0);
			_newObjectives.RemoveAt(0);
		}
		else
		{
			if (OnShowReplaceAndRewardCompleted != null)
			{
				OnShowReplaceAndRewardCompleted();
			}
		}
	}

	/// <summary>
	/// Reached through the iTween oncomplete message sent by name from MissionItem, so these method
	/// names must match the strings used there.
	/// </summary>
	private void _HandleMissionItemMoveOutCompleted()
	{
		_MoveOutCompletedMission();
	}

	private void _HandleMissionItemMoveInCompleted()
	{
		_MoveInNewMission();
	}
}
