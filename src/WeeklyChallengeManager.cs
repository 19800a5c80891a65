using System;
using System.Globalization;
using UnityEngine;
using InfiniteRunner.Game;

/// <summary>
/// The weekly challenge: collect 20 weekly pickups before the week ends (Monday 00:00, local time)
/// for a reward of 500 coins, 10 shields and 5 revives. Progress, end time and whether the reward
/// was given are saved; a new challenge starts once the end time has passed.
/// </summary>
public class WeeklyChallengeManager : Singleton<WeeklyChallengeManager>
{
	private const string _COLLECTED_PICKUP_AMOUNT_SAVE_ID = "WeeklyChallengeCollectedPickupAmount";
	private const string _END_DATE_TIME_SAVE_ID = "WeeklyChallengeEndDateTime";
	private const string _CHALLENGE_REWARDED_SAVE_ID = "WeeklyChallengeRewarded";
	// The end time is stored like RewardButtonsItem's date, as digits.
	private const string _DATE_TIME_FORMAT = "yyyyMMddHHmmss";

	private const int _REWARD_COINS = 500;
	private const int _REWARD_SHIELDS = 10;
	private const int _REWARD_REVIVES = 5;

	public delegate void WeeklyChallengeEvent();
	public event WeeklyChallengeEvent OnCollectedPickupsAmountChanged;

	private int _collectedPickupAmount;
	private DateTime _endDateTime;
	private bool _challengeRewarded;

	/// <summary>
	/// Loads the saved challenge, or starts a new one when none is saved or it has ended.
	/// </summary>
	private void Awake()
	{
		_collectedPickupAmount = PlayerPrefs.GetInt(_COLLECTED_PICKUP_AMOUNT_SAVE_ID, 0);
		_challengeRewarded = PlayerPrefs.GetBool(_CHALLENGE_REWARDED_SAVE_ID, false);

		string savedEndDateTime = PlayerPrefs.GetString(_END_DATE_TIME_SAVE_ID, string.Empty);
		if (string.IsNullOrEmpty(savedEndDateTime))
		{
			_endDateTime = DateTime.MinValue;
		}
		else
		{
			_endDateTime = DateTime.ParseExact(savedEndDateTime, _DATE_TIME_FORMAT, CultureInfo.InvariantCulture);
		}

		EnsureValidEndDateTime();
	}

	/// <summary>
	/// When the challenge has ended, starts the next one: it ends at the coming Monday 00:00, with
	/// no pickups collected and no reward given.
	/// </summary>
	public void EnsureValidEndDateTime()
	{
		if (DateTime.Now > _endDateTime)
		{
			DateTime today = DateTime.Today;
			int daysToMonday = ((int)DayOfWeek.Monday - (int)today.DayOfWeek + 7) % 7;
			endDateTime = today.AddDays(daysToMonday == 0 ? 7 : daysToMonday);
			challengeRewarded = false;
			collectedPickupAmount = 0;
		}
	}

	/// <summary>
	/// Gives the reward through DataManager (revives are its secondary coins) and marks the
	/// challenge rewarded.
	/// </summary>
	public void RewardCompletion()
	{
		DataManager.instance.AdjustTotalCoins(_REWARD_COINS, true);
		DataManager.instance.AddToConsumableAmount(_REWARD_SHIELDS, "Shield");
		DataManager.instance.AdjustTotalCoins(_REWARD_REVIVES, false);

		challengeRewarded = true;
	}

	public int collectedPickupAmount
	{
		get { return _collectedPickupAmount; }

		set
		{
			_collectedPickupAmount = value;
			PlayerPrefs.SetInt(_COLLECTED_PICKUP_AMOUNT_SAVE_ID, _collectedPickupAmount);
			PlayerPrefs.Save();

			if (OnCollectedPickupsAmountChanged != null)
			{
				OnCollectedPickupsAmountChanged();
			}
		}
	}

	public DateTime endDateTime
	{
		get { return _endDateTime; }

		private set
		{
			_endDateTime = value;
			PlayerPrefs.SetString(_END_DATE_TIME_SAVE_ID, _endDateTime.ToString(_DATE_TIME_FORMAT, CultureInfo.InvariantCulture));
			PlayerPrefs.Save();
		}
	}

	public bool challengeRewarded
	{
		get { return _challengeRewarded; }

		private set
		{
			_challengeRewarded = value;
			PlayerPrefs.SetBool(_CHALLENGE_REWARDED_SAVE_ID, _challengeRewarded);
			PlayerPrefs.Save();
		}
	}
}
