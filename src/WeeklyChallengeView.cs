/*
 * Screen for the weekly challenge. It shows progress toward 20 pickups, the time until
 * WeeklyChallengeManager's end time, and fixed reward counts. Show fills the headers, progress and
 * time left. Update then refreshes the countdown every frame. Once the end time has passed, Update
 * calls EnsureValidEndDateTime and re-reads the progress.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using InfiniteRunner.Game;

public class WeeklyChallengeView : View
{
    private Text _challengeHeader;
    private Text _rewardsHeader;
    private Text _progressText;
    private Text _coinsText;
    private Text _shieldsText;
    private Text _revivesText;
    private Text _timeLeftHeader;
    private Text _timeLeftText;
    private GameObject _bottomPanel;

    // post-initialization

    protected override void _Init()
    {
        base._Init();

        _challengeHeader = transform.Find("CenterPanel/ChallengeHeader").GetComponent<Text>();
        _rewardsHeader = transform.Find("CenterPanel/RewardsHeader").GetComponent<Text>();
        _progressText = transform.Find("CenterPanel/ChallengePanel/ProgressText").GetComponent<Text>();
        _coinsText = transform.Find("CenterPanel/RewardsPanel/CoinsPanel/CoinsText").GetComponent<Text>();
        _shieldsText = transform.Find("CenterPanel/RewardsPanel/ShieldsPanel/ShieldsText").GetComponent<Text>();
        _revivesText = transform.Find("CenterPanel/RewardsPanel/RevivesPanel/RevivesText").GetComponent<Text>();
        _timeLeftHeader = transform.Find("CenterPanel/TimeLeftHeader").GetComponent<Text>();
        _timeLeftText = transform.Find("CenterPanel/TimeLeftText").GetComponent<Text>();
        _bottomPanel = transform.Find("BottomPanel").gameObject;

        // The reward amounts are fixed values set once here; later Shows do not change them.
        _coinsText.text = 500.ToString();
        _shieldsText.text = 10.ToString();
        _revivesText.text = 5.ToString();
    }

    // show, hide

    public override void Show()
    {
        base.Show();
        
        gameObject.SetActive(true);

        _challengeHeader.text = LanguageManager.Instance.GetLanguageText("Weekly challenge");
        _rewardsHeader.text = LanguageManager.Instance.GetLanguageText("Weekly challenge reward");
        // 20 is the pickup target; _UpdateTimeLeftDisplay uses the same number to pick the time
        // header.
        _progressText.text = string.Concat(WeeklyChallengeManager.Instance.collectedPickupAmount, "/", 20);
        _UpdateTimeLeftDisplay();

        ViewsManager.Instance.EnableInteraction();
    }

    public override void Hide()
    {
        base.Hide();
    }

    // overrides

    public override void GoBack()
    {
        ViewsManager.Instance.ShowView(MAIN_MENU_VIEW);
    }

    // update

    private void Update()
    {
        // CompareTo returns 1 when now is later than the end time. After the manager's
        // EnsureValidEndDateTime call, the progress text is rebuilt from the manager's current
        // count.
        if (System.DateTime.Now.CompareTo(WeeklyChallengeManager.Instance.endDateTime) == 1)
        {
            WeeklyChallengeManager.Instance.EnsureValidEndDateTime();
            _progressText.text = string.Concat(WeeklyChallengeManager.Instance.collectedPickupAmount, "/", 20);
        }

        _UpdateTimeLeftDisplay();
    }

    // private methods

    private void _UpdateTimeLeftDisplay()
    {
        // Example: 2 days 3 hours left shows the plural days text with 2. 1 day 5 hours shows the
        // singular text with 1. 5 hours 4 minutes 3 seconds shows 05:04:03; Hours holds the whole
        // remainder there because Days is 0.
        TimeSpan diff = WeeklyChallengeManager.Instance.endDateTime.Subtract(System.DateTime.Now);

        if (diff.Days > 0)
        {
            if (diff.Days == 1)
            {
                _timeLeftText.text = string.Format(LanguageManager.Instance.GetLanguageText("Remaining day"), diff.Days);
            }
            else
            {
                _timeLeftText.text = string.Format(LanguageManager.Instance.GetLanguageText("Remaining days"), diff.Days);
            }
        }
        else
        {
            _timeLeftText.text = string.Format("{0:D2}:{1:D2}:{2:D2}", diff.Hours, diff.Minutes, diff.Seconds);
        }

        string newTimeHeader = string.Empty;

        // Reaching exactly 20 pickups switches the header to the wait for the next challenge; any
        // other count reads as the challenge still running.
        if (WeeklyChallengeManager.Instance.collectedPickupAmount == 20)
        {
            newTimeHeader = LanguageManager.Instance.GetLanguageText("New challenge in");
        }
        else
        {
            newTimeHeader = LanguageManager.Instance.GetLanguageText("Challenge ends in");
        }

        // The header is only assigned when it changes, so the text is not reset every frame.
        if (_timeLeftHeader.text != newTimeHeader)
        {
            _timeLeftHeader.text = newTimeHeader;
        }
    }

    private int _GetDifferenceBetweenDaysOfWeek(System.DayOfWeek dayOfWeek, System.DayOfWeek targetDayOfWeek)
    {
        int dayOfWeekAsInt = (int)dayOfWeek;
        int targetDayOfWeekAsInt = (int)targetDayOfWeek;

        if (targetDayOfWeekAsInt < dayOfWeekAsInt)
        {
            targetDayOfWeekAsInt = targetDayOfWeekAsInt + 7;
        }

        return (targetDayOfWeekAsInt - dayOfWeekAsInt);
    }

    // events

    public void HandleMainMenuButtonClicked()
    {
        ViewsManager.Instance.ShowView(MAIN_MENU_VIEW);
    }

    public void HandleMissionsButtonClicked()
    {
        ViewsManager.Instance.ShowView(MISSIONS_VIEW);
    }
}
