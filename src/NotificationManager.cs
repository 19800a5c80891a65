using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The weekly local notification that a new weekly challenge has started. It is scheduled for the
/// end of the current challenge (when the next one starts) and repeats every week. There is no
/// device here: the schedule is kept (the setting is saved, and the notification is scheduled
/// again at every start while it is on) and written to the log.
/// </summary>
public class NotificationManager : Singleton<NotificationManager>
{
	private const string _NOTIFICATIONS_ENABLED_SAVE_ID = "NotificationsEnabled";
	private const string _DATE_TIME_FORMAT = "yyyy-MM-dd HH:mm";

	private bool _notificationsEnabled;

	private void Awake()
	{
		_notificationsEnabled = PlayerPrefs.GetBool(_NOTIFICATIONS_ENABLED_SAVE_ID, true);
	}

	/// <summary>
	/// Runs after every Awake, so the weekly challenge and the language texts are ready.
	/// </summary>
	private void Start()
	{
		if (_notificationsEnabled)
		{
			_ScheduleWeeklyNotification();
		}
	}

	/// <summary>
	/// Saves the setting, and schedules the weekly notification or cancels it.
	/// </summary>
	public void EnableNotifications(bool enable)
	{
		_notificationsEnabled = enable;
		PlayerPrefs.SetBool(_NOTIFICATIONS_ENABLED_SAVE_ID, _notificationsEnabled);
		PlayerPrefs.Save();

		if (_notificationsEnabled)
		{
			_ScheduleWeeklyNotification();
		}
		else
		{
			_CancelWeeklyNotification();
		}
	}

	/// <summary>
	/// Replaces any notification scheduled before.
	/// </summary>
	private void _ScheduleWeeklyNotification()
	{
		WeeklyChallengeManager weeklyChallengeManager = Singleton<WeeklyChallengeManager>.Instance;
		weeklyChallengeManager.EnsureValidEndDateTime();
		DateTime firstDateTime = weeklyChallengeManager.endDateTime;

		string title = Singleton<LanguageManager>.Instance.GetLanguageText("Weekly notification title");
		string body = Singleton<LanguageManager>.Instance.GetLanguageText("Weekly notification body");
		Debug.Log("Weekly notification scheduled for " + firstDateTime.ToString(_DATE_TIME_FORMAT, CultureInfo.InvariantCulture) + ", then every week: \"" + title + "\" - \"" + body + "\"");
	}

	private void _CancelWeeklyNotification()
	{
		Debug.Log("Weekly notification cancelled");
	}

	/// <summary>
	/// On unless the player turned it off.
	/// </summary>
	public bool notificationsEnabled
	{
		get { return _notificationsEnabled; }
	}
}
