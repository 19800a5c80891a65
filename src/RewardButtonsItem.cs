/*
 * Slide-in panel that offers a rewarded video through HeyzapManager. The first finished video each
 * calendar day grants revives, and later ones that day open surprise crates up to a daily limit
 * from game data. The date of the last revives reward is stored in PlayerPrefs as yyyyMMdd. Show
 * records positions, subscribes to the fetch and finish events while a reward is still available,
 * and requests a video. A successful fetch picks the button and slides the panel in, a click
 * slides it out and plays the video, and the finish handler grants the reward.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Globalization;
using SA.Common.Data;
using InfiniteRunner.Game;

public class RewardButtonsItem : MonoBehaviour
{
    const float _MOVE_DURATION = 0.5f;

    const string _LAST_REVIVES_REWARD_DATE_SAVE_ID = "LastRevivesRewardDate";


    public delegate void VideoRewardEvent();
    /// <summary>
    /// Raised after the revives reward is granted; MainMenuView plays the revives banner in
    /// response.
    /// </summary>
    public event VideoRewardEvent OnRevivesRewarded;


    Text _rewardText;
    GameObject _revivesRewardButton;
    GameObject _surpriseCrateRewardButton;

    /// <summary>
    /// Only its Date part is compared with DateTime.Now, so days follow local time.
    /// </summary>
    DateTime _lastRevivesRewardDateTime;

    float _hiddenPositionX;
    float _displayPositionX;


    public void Init()
    {
        _rewardText = transform.Find("RewardText").GetComponent<Text>();
        _revivesRewardButton = transform.Find("RevivesRewardButton").gameObject;
        _surpriseCrateRewardButton = transform.Find("SurpriseCrateRewardButton").gameObject;
        string savedLastRevivesRewardDate = PlayerPrefs.GetString(_LAST_REVIVES_REWARD_DATE_SAVE_ID, string.Empty);

        if (string.IsNullOrEmpty(savedLastRevivesRewardDate))
        {
            // A missing save falls back to a fixed past date, which never equals today, so the
            // revives button is offered.
            _lastRevivesRewardDateTime = new DateTime(2000, 1, 1);
        }
        else
        {
            // ParseExact throws a FormatException if the stored text does not match yyyyMMdd.
            _lastRevivesRewardDateTime = DateTime.ParseExact(savedLastRevivesRewardDate, "yyyyMMdd", CultureInfo.InvariantCulture);
        }
    }

    public void Show()
    {
        _hiddenPositionX = transform.localPosition.x;
        // The panel slides left by its own width: hidden x 300 and width 200 give a shown x of
        // 100.
        _displayPositionX = _hiddenPositionX - GetComponent<RectTransform>().rect.width;
        _rewardText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Free").ToUpper();

        // Subscribes when revives are not yet claimed today, when game data is missing, or when
        // crates are under the daily limit. With a limit of 3, revives claimed today and 3 crates
        // opened, nothing subscribes, so the fetch below never brings the panel in.
        if (_lastRevivesRewardDateTime.Date != DateTime.Now.Date ||
            Singleton<GeneralManager>.Instance.gameData == null ||
            DataManager.instance.dailySurpriseCratesOpened < Singleton<GeneralManager>.Instance.gameData.MaxSurpriseCrateAds)
        {
            Singleton<HeyzapManager>.Instance.OnFetchCompleted += _HandleFetchVideoCompleted;
            Singleton<HeyzapManager>.Instance.OnAdFinished += _HandleAdFinished;
        }

        Singleton<HeyzapManager>.Instance.FetchVideo();
    }

    public void Hide()
    {
        // Stops any slide and snaps back to the hidden X so that the next Show reads the resting
        // position.
        iTween.Stop(gameObject);
        Vector3 position = transform.localPosition;
        position.x = _hiddenPositionX;
        transform.localPosition = position;
        Singleton<HeyzapManager>.Instance.OnFetchCompleted -= _HandleFetchVideoCompleted;
        Singleton<HeyzapManager>.Instance.OnAdFinished -= _HandleAdFinished;
    }

    void _ShowCorrectRewardButton()
    {
        // Revives are offered once per calendar day; after they are claimed, the crate button
        // takes their place until the date changes.
        if (_lastRevivesRewardDateTime.Date == DateTime.Now.Date)
        {
            _revivesRewardButton.SetActive(false);
            _surpriseCrateRewardButton.SetActive(true);
        }
        else
        {
            _revivesRewardButton.SetActive(true);
            _surpriseCrateRewardButton.SetActive(false);
        }
    }

    void _MoveIn()
    {
        iTween.Stop(gameObject);
        Hashtable parameters = new Hashtable();
        parameters.Add("x", _displayPositionX);
        parameters.Add("islocal", true);
        parameters.Add("time", _MOVE_DURATION);
        parameters.Add("easetype", "easeInOutQuad");
        // ignoretimescale keeps the slide moving even when Time.timeScale is zero.
        parameters.Add("ignoretimescale", true);
        iTween.MoveTo(gameObject, parameters);
    }

    protected void _MoveOut()
    {
        iTween.Stop(gameObject);
        Hashtable parameters = new Hashtable();
        parameters.Add("x", _hiddenPositionX);
        parameters.Add("islocal", true);
        parameters.Add("time", _MOVE_DURATION);
        parameters.Add("easetype", "easeInOutQuad");
        parameters.Add("ignoretimescale", true);
        iTween.MoveTo(gameObject, parameters);
    }

    void _HandleFetchVideoCompletedTest()
    {
        _HandleFetchVideoCompleted(true);
    }

    void _HandleAdFinishedTest()
    {
        _HandleAdFinished(true);
    }

    public virtual void HandleRevivesRewardButtonClicked()
    {
        Singleton<FeedManager>.Instance.CancelFeed();
        // The panel leaves before the video plays and returns only through a later successful
        // fetch.
        _MoveOut();
        Singleton<HeyzapManager>.Instance.ShowVideo();
    }

    public virtual void HandleSurpriseCrateRewardButtonClicked()
    {
        Singleton<FeedManager>.Instance.CancelFeed();
        _MoveOut();
        Singleton<HeyzapManager>.Instance.ShowVideo();
    }

    void _HandleFetchVideoCompleted(bool success)
    {
        // A failed fetch leaves the panel hidden.
        if (success)
        {
            _ShowCorrectRewardButton();
            _MoveIn();
        }
    }

    void _HandleAdFinished(bool success)
    {
        if (success)
        {
            if (_lastRevivesRewardDateTime.Date == DateTime.Now.Date)
            {
                SurpriseRevealPopup surpriseRevealPopup = Singleton<PopupsManager>.Instance.GetPopupInstance("SurpriseRevealPopup") as SurpriseRevealPopup;
                surpriseRevealPopup.SetSurpriseRevealPopupContent();
                surpriseRevealPopup.Open(false);
                // The counter goes up before the limit check: with a limit of 3 and 2 crates
                // opened it becomes 3, and the panel is removed.
                int surpriseCrateOpened = ++DataManager.instance.dailySurpriseCratesOpened;

                if (Singleton<GeneralManager>.Instance.gameData != null && surpriseCrateOpened >= Singleton<GeneralManager>.Instance.gameData.MaxSurpriseCrateAds)
                {
                    _MoveOut();
                    // Unsubscribing stops later fetches in this showing from sliding the panel
                    // back in.
                    Singleton<HeyzapManager>.Instance.OnFetchCompleted -= _HandleFetchVideoCompleted;
                    Singleton<HeyzapManager>.Instance.OnAdFinished -= _HandleAdFinished;
                }
            }
            else
            {
                // Grants the video's revives through AdjustTotalCoins, the number shown by
                // RevivesRewardedItem.
                DataManager.instance.AdjustTotalCoins(DataManager.REVIVES_FOR_VIDEO, false);
                // Stores today's date so that the next finished video, and the next Init, are
                // treated as crate rewards.
                _lastRevivesRewardDateTime = DateTime.Now;
                PlayerPrefs.SetString(_LAST_REVIVES_REWARD_DATE_SAVE_ID, _lastRevivesRewardDateTime.ToString("yyyyMMdd"));
                PlayerPrefs.Save();
                _ShowCorrectRewardButton();
                // The crate count restarts at zero on the day revives are claimed.
                DataManager.instance.dailySurpriseCratesOpened = 0;

                // Invoked only when a handler is attached, since invoking a null event throws.
                if (OnRevivesRewarded != null)
                {
                    OnRevivesRewarded();
                }
            }
        }
    }
}
