/*
 * Shows a finished contest whose result has not been opened yet, and opens that result on the
 * server when clicked. HandleResultButtonClicked blocks UI input and asks PlayFabServerManager to
 * open the result. The answer arrives in _HandlePriceRewarded, which unblocks input, shows a won
 * or lost popup, removes the item from the contest manager and raises OnOpenedSuccessfully.
 */
using UnityEngine;
using UnityEngine.UI;
using InfiniteRunner.Game;

public class ContestResultItem : MonoBehaviour
{
    public delegate void ContestResultItemEvent();
    public event ContestResultItemEvent OnOpenedSuccessfully;

    private ContestItem _contestItem;

    private Image _prizeIcon;
    private Text _prizeText;
    private Text _targetText;

    //initialization

    public void Init()
    {
        _prizeIcon = transform.Find("PrizeIcon").GetComponent<Image>();
        _prizeText = transform.Find("PrizeText").GetComponent<Text>();
        _targetText = transform.Find("TargetText").GetComponent<Text>();
    }

    //public methods

    public void DisplayWithData(ContestItem contestItemIn)
    {
        _contestItem = contestItemIn;

        //basic info

        _prizeText.text = _contestItem.prizeDescription;
        _targetText.text = string.Format(LanguageManager.Instance.GetLanguageText("Contest target score"), _contestItem.targetAmount);

        //prize icon

        _prizeIcon.gameObject.SetActive(false);
        StartCoroutine(ContestsManager.Instance.SetPrizeIcon(_prizeIcon, _contestItem.imageUrl));
    }

    //events

    public void HandleResultButtonClicked()
    {
        //audio

        AudioManager.instance.PlayUIButtonSoundEffect();

        //track

        Singleton<AnalyticsManager>.Instance.LogEvent("Contest", "ContestResult", _contestItem.prizeDescription, 1);

        //action

        ViewsManager.Instance.DisableInteraction(true);
        // The handler is subscribed before the request is sent so the answer cannot be missed. The
        // handler unsubscribes itself, so one click handles one answer.
        PlayFabServerManager.Instance.OnOpenContestResult += _HandlePriceRewarded;
        PlayFabServerManager.Instance.OpenContestResult(_contestItem.leaderboardName);
    }

    //private methods

    private void _HandlePriceRewarded(PlayFab.PlayFabErrorCode errorCode)
    {
        // Unsubscribing first keeps this item from reacting to later answers meant for other
        // items.
        PlayFabServerManager.Instance.OnOpenContestResult -= _HandlePriceRewarded;

        ViewsManager.Instance.EnableInteraction();

        // On any error code input is already unblocked and the item stays in the list, so the
        // player can try again.
        if (errorCode != PlayFab.PlayFabErrorCode.Success)
        {
            ViewsManager.Instance.ShowAlertPopup("Facebook invite friends error popup title", "Facebook invite friends error popup message", "OK", true);
            return;
        }

        if (_contestItem.playerHasWon == true)
        {
            ContestWonPopup contestWonPopup = Singleton<PopupsManager>.Instance.GetPopupInstance("ContestWonPopup").GetComponent<ContestWonPopup>();
            contestWonPopup.SetContestWonPopupContent(_contestItem, _prizeIcon);
            contestWonPopup.Open(false);
        }
        else
        {
            ContestLostPopup contestLostPopup = Singleton<PopupsManager>.Instance.GetPopupInstance("ContestLostPopup").GetComponent<ContestLostPopup>();
            contestLostPopup.SetContestLostPopupContent(_contestItem);
            contestLostPopup.Open(false);
        }

        // Removal and the event come after the popup is opened. The contest view listens to the
        // event and rebuilds its result rows in response.
        ContestsManager.Instance.RemoveResultItem(_contestItem);

        if (OnOpenedSuccessfully != null)
        {
            OnOpenedSuccessfully();
        }
    }
}
