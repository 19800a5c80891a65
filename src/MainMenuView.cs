/*
 * Drives the main menu screen. It finds its child widgets by fixed paths and decides which buttons
 * are visible from tutorial progress and the PlayFab auto-login state. Button clicks are routed to
 * ViewsManager or GameManager. Show subscribes to the auto-login event and Hide unsubscribes, so
 * each Show must be matched by a Hide. The reward-buttons widget reports granted revives through
 * an event, which this view turns into the revives banner animation.
 */
using UnityEngine;
using UnityEngine.UI;
using InfiniteRunner.Game;

public class MainMenuView : View
{
    CurrentResourcesItem _currentResourcesItem;
    RewardButtonsItem _rewardButtonsItem;
    RevivesRewardedItem _revivesRewardedItem;
    Button _playForPrizesButton;
    Text _tapToPlayText;
    Button _settingsButton;
    Button _tutorialSettingsButton;
    Button _missionsButton;
    Button _weeklyChallengeButton;
    Button _highscoresButton;
    Button _shopButton;
    Button _playerButton;

    Vector3 _settingsButtonPos;

    /// <summary>
    /// Resolves child widgets by hierarchy path; a renamed or moved child makes Find return null
    /// and the following GetComponent call throws. The widgets are initialised here before any
    /// Show, since their Show methods use references set by their Init.
    /// </summary>
    protected override void _Init()
    {
        base._Init();
        _currentResourcesItem = transform.Find("TopPanel/CurrentResourcesItem").GetComponent<CurrentResourcesItem>();
        _rewardButtonsItem = transform.Find("BottomPanel/RewardButtonsItem").GetComponent<RewardButtonsItem>();
        _revivesRewardedItem = transform.Find("TopPanel/RevivesRewardedItem").GetComponent<RevivesRewardedItem>();
        _playForPrizesButton = transform.Find("BottomPanel/PlayForPrizesButton").GetComponent<Button>();
        _tapToPlayText = transform.Find("TapToPlayText").GetComponent<Text>();
        _settingsButton = transform.Find("TopPanel/SettingsButton").GetComponent<Button>();
        _tutorialSettingsButton = transform.Find("TopPanel/TutorialSettingsButton").GetComponent<Button>();
        _missionsButton = transform.Find("TopPanel/MissionsButton").GetComponent<Button>();
        _weeklyChallengeButton = transform.Find("TopPanel/WeeklyChallengeButton").GetComponent<Button>();
        _highscoresButton = transform.Find("TopPanel/HighscoresButton").GetComponent<Button>();
        _shopButton = transform.Find("BottomPanel/ShopButton").GetComponent<Button>();
        _playerButton = transform.Find("BottomPanel/PlayerButton").GetComponent<Button>();

        _currentResourcesItem.Init(false);
        _rewardButtonsItem.Init();
        _revivesRewardedItem.Init();
        // Subscribed once for the life of the view and removed in OnDestroy, unlike the login
        // event, which follows Show and Hide.
        _rewardButtonsItem.OnRevivesRewarded += _HandleRevivesRewarded;
    }

    protected void OnDestroy()
    {
        // Guards the case where the view is destroyed before _Init ran and the field is still
        // null.
        if (_rewardButtonsItem != null)
        {
            _rewardButtonsItem.OnRevivesRewarded -= _HandleRevivesRewarded;
        }
    }

    public override void Show()
    {
        base.Show();
        gameObject.SetActive(true);
        // Matched by the removal in Hide, so the handler only reacts while the menu is showing.
        Singleton<PlayFabServerManager>.Instance.OnAutoLoginFinished += _HandleAutoLoginComplete;

        bool tutorialCompleted = DataManager.instance.GetTutorialCompleted();

        _currentResourcesItem.Show();
        _rewardButtonsItem.Show();
        _revivesRewardedItem.Show();
        // Before the tutorial is completed, the tutorial settings button is the only one of these
        // settings and panel controls left visible; the widgets still get Show before being
        // deactivated.
        _currentResourcesItem.gameObject.SetActive(tutorialCompleted);
        _rewardButtonsItem.gameObject.SetActive(tutorialCompleted);
        _revivesRewardedItem.gameObject.SetActive(tutorialCompleted);
        // Prize play and high scores need both a finished tutorial and a finished auto-login; if
        // login finishes while the menu is open, _HandleAutoLoginComplete turns them on.
        _playForPrizesButton.gameObject.SetActive(tutorialCompleted && Singleton<PlayFabServerManager>.Instance.autoLoginFinished);
        _settingsButton.gameObject.SetActive(tutorialCompleted);
        _tutorialSettingsButton.gameObject.SetActive(!tutorialCompleted);
        _missionsButton.gameObject.SetActive(tutorialCompleted);
        _weeklyChallengeButton.gameObject.SetActive(false);
        _highscoresButton.gameObject.SetActive(tutorialCompleted && Singleton<PlayFabServerManager>.Instance.autoLoginFinished);
        _shopButton.gameObject.SetActive(tutorialCompleted);
        _playerButton.gameObject.SetActive(tutorialCompleted);

        // Re-enables input for views and starts the feed, which Hide and the reward buttons
        // cancel.
        Singleton<ViewsManager>.Instance.EnableInteraction();
        Singleton<FeedManager>.Instance.ShowFeed();
    }

    public override void Hide()
    {
        base.Hide();
        Singleton<PlayFabServerManager>.Instance.OnAutoLoginFinished -= _HandleAutoLoginComplete;
        _currentResourcesItem.Hide();
        _rewardButtonsItem.Hide();
        _revivesRewardedItem.Hide();
        Singleton<FeedManager>.Instance.CancelFeed();

    }

    public override void GoBack()
    {
        GameManager.instance.ShowQuitGamePopup();
    }

    public virtual void HandlePlayForPrizesButtonClicked()
    {
        Singleton<ViewsManager>.Instance.ShowView(CONTEST_VIEW);
    }

    public virtual void HandleRegularPlayButtonClicked()
    {
        GameManager.instance.StartGame(false);
    }

    public virtual void HandleChangePlayModeButtonClicked()
    {
        // Toggles from activeInHierarchy, so if a parent is inactive the button reads as hidden
        // and is switched on.
        _playForPrizesButton.gameObject.SetActive(!_playForPrizesButton.gameObject.activeInHierarchy);
    }

    public virtual void HandleOnScreenPlayButtonClicked()
    {
        // The on-screen play button starts the same non-prize game as the regular play button.
        HandleRegularPlayButtonClicked();
    }

    public virtual void HandleMissionsButtonClicked()
    {
        Singleton<ViewsManager>.Instance.ShowView(MISSIONS_VIEW);
    }

    public virtual void HandleHighscoresButtonClicked()
    {
        Singleton<ViewsManager>.Instance.ShowView(FRIENDS_SCORES_VIEW);
    }

    public virtual void HandleWeeklyChallengeButtonClicked()
    {
        Singleton<ViewsManager>.Instance.ShowView(WEEKLY_CHALLENGE_VIEW);
    }

    public virtual void HandleSettingsButtonClicked()
    {
        Singleton<ViewsManager>.Instance.ShowView(SETTINGS_VIEW);
    }

    public virtual void HandlePlayerButtonClicked()
    {
        Singleton<ViewsManager>.Instance.ShowView(CHARACTER_SELECT_VIEW);
    }

    public virtual void HandleShopButtonClicked()
    {
        Singleton<ViewsManager>.Instance.ShowView(GOLD_SHOP_VIEW);
    }

    void _HandleRevivesRewarded()
    {
        _revivesRewardedItem.ShowAnimation();
    }

    /// <summary>
    /// The error code is not examined, so any completion shows the two login-gated buttons, still
    /// subject to the tutorial check.
    /// </summary>
    void _HandleAutoLoginComplete(PlayFab.PlayFabErrorCode errorCode)
    {
        bool tutorialCompleted = DataManager.instance.GetTutorialCompleted();

        _playForPrizesButton.gameObject.SetActive(tutorialCompleted);
        _highscoresButton.gameObject.SetActive(tutorialCompleted);
    }
}
