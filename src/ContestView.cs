/*
 * Screen that lists open contests and unopened contest results. Show first requires a logged-in
 * PlayFab account with an email and asks for them through popups. The popups' close handlers
 * either return to the main menu or continue. Once both exist, the view blocks input and asks the
 * contest manager to refresh. The manager's OnPrizesAndResultsUpdated callback then builds one row
 * per prize and per result and unblocks input. Hide releases the rows, resets the scroll position
 * and unsubscribes, so rows exist only while the view is shown.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using PlayFab.ProfilesModels;
using InfiniteRunner.Game;

public class ContestView : View
{
    private ScrollRect _scrollRect;
    private CurrentResourcesItem _currentResourcesItem;
    private Text _contestsMessage;
    private Text _resultsHeader;
    private Text _noResultsMessage;
    private Transform _prizesPanel;
    private Transform _resultsPanel;
    
    //collections

    private List<ContestPrizeItem> _contestPrizeItems;
    /// <summary>
    /// Both lists are null while no rows exist. The fill methods create them; the empty methods
    /// release their rows and set them back to null.
    /// </summary>
    private List<ContestResultItem> _contestResultItems;

    private ContestItem _selectedPrizeItem;

    // post-initialization

    protected override void _Init()
    {
        base._Init();

        _scrollRect = transform.Find("CenterPanel").GetComponent<ScrollRect>();
        _contestsMessage = _scrollRect.transform.Find("ScrollContent/ContestsMessage").GetComponent<Text>();
        _resultsHeader = _scrollRect.transform.Find("ScrollContent/ResultsHeader").GetComponent<Text>();
        _noResultsMessage = _scrollRect.transform.Find("ScrollContent/NoResultsMessage").GetComponent<Text>();
        _prizesPanel = _scrollRect.transform.Find("ScrollContent/PrizesPanel");
        _resultsPanel = _scrollRect.transform.Find("ScrollContent/ResultsPanel");

        _currentResourcesItem = transform.Find("TopPanel/CurrentResourcesItem").GetComponent<CurrentResourcesItem>();
        _currentResourcesItem.Init(false);

        _selectedPrizeItem = null;
    }

    // show, hide

    public override void Show()
    {
        base.Show();

        gameObject.SetActive(true);

        // The message texts stay hidden until data arrives, so no stale or empty text shows during
        // the refresh. _HandlePrizesAndResultsUpdated turns them back on.
        _HideElementsForEmptyDisplay();

        _selectedPrizeItem = null;
        
        //current resources

        _currentResourcesItem.Show();

        // This is subscribed before the login checks because a popup close handler can start the
        // refresh later, and the refresh relies on this handler being in place.
        Singleton<ContestsManager>.Instance.OnPrizesAndResultsUpdated += _HandlePrizesAndResultsUpdated;

        if (PlayFabServerManager.Instance.IsLoggedIn() == false)
        {
            _ShowLoginOptionsPopup();
            // No refresh is pending that would unblock input, so it is unblocked here; the popup's
            // close handler takes over from this point.
            ViewsManager.Instance.EnableInteraction();
        }
        else if (string.IsNullOrEmpty(PlayFabServerManager.Instance.GetCurrentEmail()) == true)
        {
            _ShowEmailPopup();
            ViewsManager.Instance.EnableInteraction();
        }
        else
        {
            _UpdateCurrentPrizesAndResults();
        }
    }

    public override void Hide()
    {
        base.Hide();

        _selectedPrizeItem = null;
        
        _currentResourcesItem.Hide();
        
        _EmptyContestPrizeItems();
        _EmptyContestResultItems();

        // In a ScrollRect's normalized vertical position, 1.0 is the top, so the next Show starts
        // scrolled to the top.
        _scrollRect.verticalNormalizedPosition = 1.0f;

        Singleton<ContestsManager>.Instance.OnPrizesAndResultsUpdated -= _HandlePrizesAndResultsUpdated;
    }

    // overrides

    public override void GoBack()
    {
        ViewsManager.Instance.ShowView(MAIN_MENU_VIEW);
    }

    // private methods

    private void _UpdateCurrentPrizesAndResults()
    {
        // Input stays blocked until _HandlePrizesAndResultsUpdated re-enables it when the manager
        // reports back.
        ViewsManager.Instance.DisableInteraction(true);
        Singleton<ContestsManager>.Instance.UpdateCurrentPrizesAndResults();
    }

    private void _FillContestPrizeItems()
    {
        // A new list is built on each call. Rows from an earlier fill must be released with
        // _EmptyContestPrizeItems first, or they stay under the panel untracked.
        _contestPrizeItems = new List<ContestPrizeItem>();

        if (ContestsManager.Instance.contestPrizes.Count > 0)
        {
            _contestsMessage.text = LanguageManager.Instance.GetLanguageText("Contests message");

            foreach (ContestItem contest in ContestsManager.Instance.contestPrizes)
            {
                // Each row comes from the shared resource and is initialised before
                // DisplayWithData, which writes to the widgets Init looks up. It is then parented
                // with worldPositionStays false so it takes the panel's layout.
                ContestPrizeItem newItem = ResourcesManager.Instance.GetResourceInstance("UI/Views/Contest/ContestPrizeItem", null).GetComponent<ContestPrizeItem>();
                newItem.Init();
                newItem.DisplayWithData(contest);
                newItem.transform.SetParent(_prizesPanel, false);

                _contestPrizeItems.Add(newItem);
            }
        }
        else
        {
            _contestsMessage.text = LanguageManager.Instance.GetLanguageText("No contests message");
        }
    }

    private void _FillContestResultItems()
    {
        _contestResultItems = new List<ContestResultItem>();

        if (ContestsManager.Instance.contestResults.Count > 0)
        {
            _noResultsMessage.gameObject.SetActive(false);

            foreach (ContestItem contest in ContestsManager.Instance.contestResults)
            {
                ContestResultItem newItem = ResourcesManager.Instance.GetResourceInstance("UI/Views/Contest/ContestResultItem", null).GetComponent<ContestResultItem>();
                newItem.Init();
                newItem.DisplayWithData(contest);
                newItem.transform.SetParent(_resultsPanel, false);
                // The view listens so it can rebuild the result rows once one is opened.
                newItem.OnOpenedSuccessfully += _HandleContestResultItemOpenedSuccessfully;

                _contestResultItems.Add(newItem);
            }
        }
        else
        {
            _noResultsMessage.gameObject.SetActive(true);
            _noResultsMessage.text = LanguageManager.Instance.GetLanguageText("No contest results message");
        }
    }

    private void _EmptyContestPrizeItems()
    {
        if (_contestPrizeItems != null)
        {
            foreach (ContestPrizeItem contestPrizeItem in _contestPrizeItems)
            {
                ResourcesManager.Instance.RemoveResourceInstance(contestPrizeItem.gameObject, false);
            }
            _contestPrizeItems = null;
        }
    }

    private void _EmptyContestResultItems()
    {
        if (_contestResultItems != null)
        {
            foreach (ContestResultItem contestResultItem in _contestResultItems)
            {
                // Unsubscribed before release so a released row cannot call back into this view.
                contestResultItem.OnOpenedSuccessfully -= _HandleContestResultItemOpenedSuccessfully;
                
                ResourcesManager.Instance.RemoveResourceInstance(contestResultItem.gameObject, false);
            }
            _contestResultItems = null;
        }
    }

    private void _HideElementsForEmptyDisplay()
    {
        _contestsMessage.gameObject.SetActive(false);
        _resultsHeader.gameObject.SetActive(false);
        _noResultsMessage.gameObject.SetActive(false);
    }

    /// <summary>
    /// Turns all three texts back on. _FillContestResultItems then hides the no-results text again
    /// when results exist.
    /// </summary>
    private void _RevertHideElementsForEmptyDisplay()
    {
        _contestsMessage.gameObject.SetActive(true);
        _resultsHeader.gameObject.SetActive(true);
        _noResultsMessage.gameObject.SetActive(true);
    }

    private void _ShowLoginOptionsPopup()
    {
        LoginOptionsPopup loginOptionsPopup = Singleton<PopupsManager>.Instance.GetPopupInstance("LoginOptionsPopup") as LoginOptionsPopup;
        loginOptionsPopup.SetLoginOptionsPopupContent();
        // The close handler unsubscribes itself, so each opening of the popup gives one callback.
        loginOptionsPopup.OnCloseCompleted += _HandleLoginOptionsPopupClosed;
        loginOptionsPopup.Open(false);
    }

    private void _ShowEmailPopup()
    {
        EmailPopup emailPopup = Singleton<PopupsManager>.Instance.GetPopupInstance("EmailPopup") as EmailPopup;
        emailPopup.SetEmailPopupContent();
        emailPopup.OnCloseCompleted += _HandleEmailPopupClosed;
        emailPopup.Open(false);
    }

    // events

    public void HandleBackButtonClicked()
    {
        GoBack();
    }

    public void HandleRulesButtonClicked()
    {
        ViewsManager.Instance.ShowView(CONTEST_INFORMATION_VIEW);
    }

    private void _HandlePrizesAndResultsUpdated(PlayFab.PlayFabErrorCode errorCode)
    {
        _RevertHideElementsForEmptyDisplay();

        // On failure the error popup is shown, but rows are still built from whatever the
        // manager's lists hold, and input is still unblocked.
        if (errorCode != PlayFab.PlayFabErrorCode.Success)
        {
            ViewsManager.Instance.ShowConnectionErrorPopup();
        }

        _FillContestPrizeItems();
        _FillContestResultItems();

        ViewsManager.Instance.EnableInteraction();
    }

    private void _HandleLoginOptionsPopupClosed(Popup popup)
    {
        popup.OnCloseCompleted -= _HandleLoginOptionsPopupClosed;

        // Closing without logging in leaves the view. Logging in without an email leads on to the
        // email popup, the same order Show checks.
        if (PlayFabServerManager.Instance.IsLoggedIn() == false)
        {
            GoBack();
        }
        else if (string.IsNullOrEmpty(PlayFabServerManager.Instance.GetCurrentEmail()) == true)
        {
            _ShowEmailPopup();
        }
        else
        {
            _UpdateCurrentPrizesAndResults();
        }
    }

    private void _HandleEmailPopupClosed(Popup popup)
    {
        popup.OnCloseCompleted -= _HandleEmailPopupClosed;
        
        // Without an email the view is left; otherwise the refresh starts.
        if (string.IsNullOrEmpty(PlayFabServerManager.Instance.GetCurrentEmail()) == true)
        {
            GoBack();
        }
        else
        {
            _UpdateCurrentPrizesAndResults();
        }
    }

    private void _HandleContestResultItemOpenedSuccessfully()
    {
        // The opened result has already been removed from the manager's list, so rebuilding from
        // that list drops its row.
        _EmptyContestResultItems();
        _FillContestResultItems();
    }
}
