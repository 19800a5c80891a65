/*
 * Shows one open contest as a list row and lets the player pay to enter it. Init must run first
 * because it looks up the child widgets that the other methods write to. DisplayWithData then
 * fills the prize text, target score, icon and time left from a ContestItem, and it shows either
 * the price button or the completed marker. While the component is enabled, Update refreshes the
 * countdown each frame; once the contest's time runs out it freezes the display and disables
 * itself. Clicking the price button spends coins and starts a run tied to this contest.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using InfiniteRunner.Game;

public class ContestPrizeItem : MonoBehaviour
{
    public delegate void ContestPrizeItemEvent(ContestItem ContestItem);
    public event ContestPrizeItemEvent OnSelected;

    /// <summary>
    /// Contest shown by this row. DisplayWithData sets it, and Update and the click handler read
    /// it, so neither may run before it is set.
    /// </summary>
    private ContestItem _contestItem;

    private Image _prizeIcon;
    private Text _prizeText;
    private Text _targetText;
    private Text _timeLeftHeader;
    private Text _timeLeftText;
    private Button _selectButton;
    private Button _freeSelectButton;
    private Button _completedButton;

    //select button
    private Text _selectButtonText;
    private Image _selectButtonIcon;

    //freeSelectButton
    private Text _freeSelectButtonText;

    //initialization

    public void Init()
    {
        _prizeIcon = transform.Find("PrizeIcon").GetComponent<Image>();
        _prizeText = transform.Find("PrizeText").GetComponent<Text>();
        _targetText = transform.Find("TargetText").GetComponent<Text>();
        _timeLeftHeader = transform.Find("TimeLeftHeader").GetComponent<Text>();
        _timeLeftText = transform.Find("TimeLeftText").GetComponent<Text>();
        _selectButton = transform.Find("SelectButton").GetComponent<Button>();
        _completedButton = transform.Find("CompletedButton").GetComponent<Button>();

        // The price icon and label sit under the select button, so they are found relative to it.
        // _DisplaySelectButton recolours them with the button's own colour states.
        _selectButtonIcon = _selectButton.transform.Find("PriceIcon").GetComponent<Image>();
        _selectButtonText = _selectButton.transform.Find("Text").GetComponent<Text>();
    }

    //public methods

    public void DisplayWithData(ContestItem contestItemIn)
    {
        _contestItem = contestItemIn;

        //basic info

        _prizeText.text = _contestItem.prizeDescription;
        // The localized text is a format string whose first placeholder takes the target score.
        _targetText.text = string.Format(LanguageManager.Instance.GetLanguageText("Contest target score"), _contestItem.targetAmount);
        _timeLeftHeader.text = LanguageManager.Instance.GetLanguageText("Contest time left");
        
        //prize icon

        _prizeIcon.gameObject.SetActive(false);
        // The icon stays hidden while the contest manager's coroutine loads the image from
        // imageUrl. The coroutine runs on this component, so it stops if this object is
        // deactivated.
        StartCoroutine(ContestsManager.Instance.SetPrizeIcon(_prizeIcon, _contestItem.imageUrl));
        
        //buttons

        if (_contestItem.completedByPlayer == true)
        {
            // A contest the player has already completed shows the completed button instead of a
            // price.
            _DisplayCompletedButton();
        }
        else
        {
            _selectButtonText.text = _contestItem.price.ToString();
            _DisplaySelectButton(true);
        }

        _UpdateTimeLeftDisplay();
        
        // Update switches the component off once time has run out, so re-enabling here lets the
        // countdown run again when a row is shown with new data.
        enabled = true;
    }

    //update

    private void Update()
    {
        // timeLeft is read every frame and is expected to shrink as time passes. On the first
        // frame it is zero or negative, the row is put in its final state and the component is
        // disabled, so this else branch runs once.
        if (_contestItem.timeLeft.Ticks > 0)
        {
            _UpdateTimeLeftDisplay();
        }
        else
        {
            if (_contestItem.completedByPlayer == true)
            {
                _timeLeftHeader.text = LanguageManager.Instance.GetLanguageText("Contest waiting for result");
                _timeLeftText.text = string.Empty;
            }
            else
            {
                _timeLeftText.text = "00:00:00";

                if (_selectButton.interactable == true)
                {
                    // Greys out the price button so an expired contest can no longer be entered.
                    _DisplaySelectButton(false);
                }
            }
            
            enabled = false;
        }
    }

    //private methods


    private void _UpdateTimeLeftDisplay()
    {
        // Example: 3 days 4 hours shows the localized days text with 3. 1 day 5 hours 6 minutes is
        // not more than one day, so it shows 29:06:00, built from TotalHours cut to an int. Zero
        // or less falls to the finished texts that Update also sets.
        TimeSpan timeLeft = _contestItem.timeLeft;

        if (timeLeft.Ticks <= 0)
        {
            if (_contestItem.completedByPlayer == true)
            {
                _timeLeftHeader.text = LanguageManager.Instance.GetLanguageText("Contest waiting for result");
                _timeLeftText.text = string.Empty;
            }
            else
            {
                _timeLeftText.text = "00:00:00";
            }
        }
        else if (timeLeft.Days > 1)
        {
            _timeLeftText.text = string.Format(LanguageManager.Instance.GetLanguageText("Remaining days"), timeLeft.Days);
        }
        else
        {
            _timeLeftText.text = string.Format("{0:D2}:{1:D2}:{2:D2}", (int) timeLeft.TotalHours, timeLeft.Minutes, timeLeft.Seconds);
        }
    }

    /// <summary>
    /// With false, the icon and label take the button's disabledColor so they match the disabled
    /// button; with true, they get normalColor back.
    /// </summary>
    private void _DisplaySelectButton(bool displayInteractable)
    {
        _selectButton.gameObject.SetActive(true);
        _completedButton.gameObject.SetActive(false);

        if (displayInteractable == true)
        {
            _selectButton.interactable = true;
            _selectButtonIcon.color = _selectButton.colors.normalColor;
            _selectButtonText.color = _selectButton.colors.normalColor;
        }
        else
        {
            _selectButton.interactable = false;
            _selectButtonIcon.color = _selectButton.colors.disabledColor;
            _selectButtonText.color = _selectButton.colors.disabledColor;
        }
    }

    private void _DisplayCompletedButton()
    {
        _selectButton.gameObject.SetActive(false);
        _completedButton.gameObject.SetActive(true);
    }

    //events

    public void HandleSelectButtonClicked()
    {
        //audio

        AudioManager.instance.PlayUIButtonSoundEffect();

        //action

        int currentCoins = DataManager.instance.GetTotalCoins(true);

        // Example: with 150 coins and a price of 100, 100 is deducted, leaving 50, and the run
        // starts. With 80 coins the insufficient-coins popup is shown and nothing is spent. Coins
        // are taken before analytics is logged and before the run starts.
        if (currentCoins >= _contestItem.price)
        {
            DataManager.instance.AdjustTotalCoins(-_contestItem.price, true);
            
            //track

            Singleton<AnalyticsManager>.Instance.LogEvent("Contest", "StartContest", _contestItem.prizeDescription, 1);
            
            //start game
            
            GameManager.instance.StartGame(false, _contestItem);
        }
        else
        {
            ViewsManager.Instance.ShowInsufficientCoinsPopup(true);
        }
    }
}
