/*
 * Pause screen shown during a run. It shows the current missions and resources widgets and offers
 * resume, restart and return-to-menu actions through GameManager. Returning to the menu first asks
 * for confirmation with a ConfirmPopup. Its confirm and cancel events are subscribed just before
 * it opens, and whichever handler fires removes both.
 */
using SA.Common.Data;
using UnityEngine.UI;
using InfiniteRunner.Game;

public class PauseView : View
{
    CurrentMissionsItem _currentMissionsItem;
    CurrentResourcesItem _currentResourcesItem;


    protected override void _Init()
    {
        base._Init();
        _currentMissionsItem = transform.Find("CenterPanel/CurrentMissionsItem").GetComponent<CurrentMissionsItem>();
        _currentMissionsItem.Init();
        _currentResourcesItem = transform.Find("TopPanel/CurrentResourcesItem").GetComponent<CurrentResourcesItem>();
        _currentResourcesItem.Init(true);
    }

    public override void Show()
    {
        base.Show();
        gameObject.SetActive(true);
        _currentMissionsItem.Show();
        _currentResourcesItem.Show();
        Singleton<ViewsManager>.Instance.EnableInteraction();
    }

    public override void Hide()
    {
        base.Hide();
        _currentMissionsItem.Hide();
        _currentResourcesItem.Hide();
    }

    /// <summary>
    /// The back action resumes the run, the same as the resume button.
    /// </summary>
    public override void GoBack()
    {
        GameManager.instance.PauseGame(false);
    }

    void _ShowEndRunPopup()
    {
        string title = Singleton<LanguageManager>.Instance.GetLanguageText("End run popup title");
        string message = Singleton<LanguageManager>.Instance.GetLanguageText("End run popup message");
        string cancelButtonText = Singleton<LanguageManager>.Instance.GetLanguageText("No").ToUpper();
        string confirmButtonText = Singleton<LanguageManager>.Instance.GetLanguageText("Yes").ToUpper();
        // The cast yields null if the named instance is not a ConfirmPopup, and the next line
        // would then throw.
        ConfirmPopup confirmPopup = Singleton<PopupsManager>.Instance.GetPopupInstance("ConfirmPopup") as ConfirmPopup;
        confirmPopup.SetConfirmPopupContent(title, message, cancelButtonText, confirmButtonText);
        confirmPopup.OnConfirmed += _HandleEndRunPopupConfirmed;
        confirmPopup.OnCancelled += _HandleEndRunPopupCancelled;
        confirmPopup.Open(false);
    }

    /// <summary>
    /// Both handlers remove both subscriptions, so whichever button is pressed, a later use of the
    /// same popup instance does not call back into this view.
    /// </summary>
    void _HandleEndRunPopupConfirmed(Popup popup)
    {
        ConfirmPopup confirmPopup = popup as ConfirmPopup;
        confirmPopup.OnConfirmed -= _HandleEndRunPopupConfirmed;
        confirmPopup.OnCancelled -= _HandleEndRunPopupCancelled;
        GameManager.instance.BackToMainMenu(null);
    }

    void _HandleEndRunPopupCancelled(Popup popup)
    {
        // Cancelling only removes the subscriptions and leaves this view as it is.
        ConfirmPopup confirmPopup = popup as ConfirmPopup;
        confirmPopup.OnConfirmed -= _HandleEndRunPopupConfirmed;
        confirmPopup.OnCancelled -= _HandleEndRunPopupCancelled;
    }

    public void HandleMainMenuButtonClicked()
    {
        _ShowEndRunPopup();
    }

    public void HandleRestartButtonClicked()
    {
        // Restarts at once with no confirmation, unlike the main-menu button.
        GameManager.instance.RestartGame(true, null);
    }

    public void HandleResumeButtonClicked()
    {
        GameManager.instance.PauseGame(false);
    }
}
