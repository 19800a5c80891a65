/*
 * Shows the final score screen. Show fills and animates the results, coins and tip, and the button
 * handlers go to the main menu, another view, or a restart. The prize button is visible only once
 * server auto-login has finished. That is known either at Show or later through the
 * OnAutoLoginFinished subscription, which Hide removes. A rate popup opens when the app is unrated
 * and the rate conditions are met.
 */
using UnityEngine;
using UnityEngine.UI;

public class EndGameScoreView : View
{
    private ResultsItem _resultsItem;
    private CurrentResourcesItem _currentResourcesItem;
    private TipTextItem _tipTextItem;
    private Button _playForPrizesButton;

    protected override void _Init()
    {
        base._Init();

        this._resultsItem = this.transform.Find("CenterPanel/ResultsItem").GetComponent<ResultsItem>();
        this._resultsItem.Init();

        this._currentResourcesItem = this.transform.Find("TopPanel/CurrentResourcesItem").GetComponent<CurrentResourcesItem>();
        this._currentResourcesItem.Init(false);

        this._tipTextItem = this.transform.Find("CenterPanel/TipTextItem").GetComponent<TipTextItem>();
        this._tipTextItem.Init();

        this._playForPrizesButton = this.transform.Find("CenterPanel/PlayForPrizesButton").GetComponent<Button>();
    }

    public override void Show()
    {
        base.Show();

        this.gameObject.SetActive(true);

        // Subscribing before reading autoLoginFinished below means a login that finishes after
        // Show still reveals the prize button.
        Singleton<PlayFabServerManager>.Instance.OnAutoLoginFinished += this._HandleAutoLoginComplete;

        Singleton<ViewsManager>.Instance.EnableInteraction();

        this._resultsItem.Show();
        this._currentResourcesItem.Show();
        this._tipTextItem.Show();

        this._playForPrizesButton.gameObject.SetActive(Singleton<PlayFabServerManager>.Instance.autoLoginFinished);

        this._resultsItem.ShowAnimatedResults();
        // Both animations start right after their items' Show calls have set the final values.
        this._currentResourcesItem.AnimateCoinsEarned();

        if (!InfiniteRunner.Game.DataManager.instance.appRated && InfiniteRunner.Game.DataManager.instance.appRateConditionsMet)
        {
            RateUsPopup rateUsPopup = Singleton<PopupsManager>.Instance.GetPopupInstance("RateUsPopup") as RateUsPopup;
            rateUsPopup.SetRateUsPopupContent();
            rateUsPopup.Open(false);
        }
    }

    public override void Hide()
    {
        base.Hide();

        Singleton<PlayFabServerManager>.Instance.OnAutoLoginFinished -= this._HandleAutoLoginComplete;

        this._resultsItem.Hide();
        this._currentResourcesItem.Hide();
        this._tipTextItem.Hide();
    }

    public override void GoBack()
    {
        InfiniteRunner.Game.GameManager.instance.BackToMainMenu();
    }

    public void HandleMainMenuButtonClicked()
    {
        InfiniteRunner.Game.GameManager.instance.BackToMainMenu();
    }

    public virtual void HandlePlayForPrizesButtonClicked()
    {
        InfiniteRunner.Game.GameManager.instance.BackToMainMenu();
        Singleton<ViewsManager>.Instance.ShowView(CONTEST_VIEW);
    }

    public void HandleShopButtonClicked()
    {
        InfiniteRunner.Game.GameManager.instance.BackToMainMenu();
        Singleton<ViewsManager>.Instance.ShowView(GOLD_SHOP_VIEW);
    }

    public void HandlePlayButtonClicked()
    {
        InfiniteRunner.Game.GameManager.instance.RestartGame(true);
    }

    /// <summary>
    /// The error code is not checked, so any finished login reveals the button.
    /// </summary>
    private void _HandleAutoLoginComplete(PlayFab.PlayFabErrorCode errorCode)
    {
        this._playForPrizesButton.gameObject.SetActive(true);
    }
}
