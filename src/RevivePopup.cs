/*
 * Revive offer shown when a run ends. SetRevivePopupContent reads the revive cost and coin total
 * from DataManager. It shows the confirm button or a Buy button depending on whether a revive can
 * be purchased, offers a free video revive when the cost is one and a video is ready, and fills in
 * the localised message. Confirming calls GameManager.TryRevive, and cancelling ends the game and
 * switches to the end-game missions view. A finished video closes the popup with a free revive,
 * and Buy opens the revive shop, which refreshes this popup when it closes.
 */
using UnityEngine.UI;
using InfiniteRunner.Game;

public class RevivePopup : ConfirmPopup 
{
    // ************************************************************ Properties ************************************************************
    //
    // Protected
    // 
    protected Button _confirmButton;
    protected Button _freeRevivesButton;
    protected Text _freeRevivesButtonText;
    protected Button _buyRevivesButton;
    protected Text _buyRevivesButtonText;

    // 
    // Private
    // 
    private UnityEngine.Color _enabledColor;
    private UnityEngine.Color _disabledColor;
    private UnityEngine.Color _numberColor;
    /// <summary>
    /// Set only by a successful video and cleared after the close animation, so it tells TryRevive
    /// whether this revive was free.
    /// </summary>
    private bool _usedFreeRevive;


    // ************************************************************ Methods ************************************************************
    //
    // Inits
    // 
    public override void Init()
    {
        base.Init();

        // The colors come from the confirm button's ColorBlock, so _InitChildReferences must
        // already have assigned _confirmButton.
        _enabledColor = _confirmButton.colors.normalColor;
        _disabledColor = _confirmButton.colors.disabledColor;

        _numberColor = new UnityEngine.Color32(254, 206, 0, 255);

        _usedFreeRevive = false;

        // A second call to Init would subscribe these handlers again, and each would then run
        // twice per close.
        OnCancelled += _HandleReviveCancelled;
        OnConfirmed += _HandleReviveConfirmed;
    }

    // 
    // Setters
    // 
    protected override void _InitChildReferences()
    {
        base._InitChildReferences();

        _confirmButton = transform.Find("ContentPanel/ConfirmButton").GetComponent<Button>();
        _freeRevivesButton = transform.Find("ContentPanel/FreeReviveButton").GetComponent<Button>();
        _buyRevivesButton = transform.Find("ContentPanel/BuyReviveButton").GetComponent<Button>();
        _freeRevivesButtonText = _freeRevivesButton.transform.Find("Text").GetComponent<Text>();
        _buyRevivesButtonText = _buyRevivesButton.transform.Find("Text").GetComponent<Text>();
    }

    public void SetRevivePopupContent()
    {   
        int reviveCost = DataManager.instance.GetReviveCost();

        // The coins shown are banked coins plus coins collected in the current level.
        int coins = DataManager.instance.GetTotalCoins(false) + DataManager.instance.GetLevelCoins(false);

        string revivesLabel = string.Empty;

        // If a revive can be purchased, the confirm button is shown and Buy is hidden. Otherwise
        // confirm is hidden and Buy leads to the revive shop.
        if (DataManager.instance.CanPurchaseRevive())
        {
            _ShowConfirmButtonEnabled();
            _buyRevivesButton.gameObject.SetActive(false);
        }
        else
        {
            _ShowConfirmButtonDisabled();

            _buyRevivesButtonText.text = LanguageManager.Instance.GetLanguageText("Buy").ToUpper();
            _buyRevivesButton.gameObject.SetActive(true);
        }

        // The free video option appears only when the cost is exactly one revive. A cost of 2
        // takes the plural label and hides the free button.
        if (reviveCost == 1)
        {
            revivesLabel = LanguageManager.Instance.GetLanguageText("Revive");

            if (HeyzapManager.Instance.IsVideoAvailable())
            {
                _freeRevivesButtonText.text = LanguageManager.Instance.GetLanguageText("Free").ToUpper();
                _freeRevivesButton.gameObject.SetActive(true);
            }
            else
            {
                _freeRevivesButton.gameObject.SetActive(false);
            }
        }
        else
        {
            revivesLabel = LanguageManager.Instance.GetLanguageText("Revives");
            _freeRevivesButton.gameObject.SetActive(false);
        }

        string title = LanguageManager.Instance.GetLanguageText("Revive popup title");
        // Cost, label and coin total fill the format's first, second and third placeholders. With
        // cost 1 and 250 coins, the numbers become "<color=#FECE00>1</color>" and
        // "<color=#FECE00>250</color>".
        string message = string.Format(LanguageManager.Instance.GetLanguageText("Revive popup message"), 
                                                                                ColorText(reviveCost.ToString(), _numberColor),
                                                                                revivesLabel,
                                                                                ColorText(coins.ToString(), _numberColor));
        string declineButtonText = LanguageManager.Instance.GetLanguageText("No").ToUpper();
        string confirmButtonText = LanguageManager.Instance.GetLanguageText("Yes").ToUpper();

        SetConfirmPopupContent(title, message, declineButtonText, confirmButtonText);
    }

    private string ColorText(string text, UnityEngine.Color32 color)
    {
        // Builds a Unity rich-text color tag from the RGB bytes as two-digit uppercase hex. Alpha
        // is dropped, so (254, 206, 0, 255) gives "#FECE00".
        return "<color=#" + color.r.ToString("X2") + color.g.ToString("X2") + color.b.ToString("X2") + ">" + text + "</color>";
    }

    // 
    // Animation
    // 
    protected override void _StartOpenAnimation()
    {
        // Subscribing on open and unsubscribing on close means ad results are handled only while
        // this popup is up, and the handler does not pile up across openings.
        HeyzapManager.Instance.OnAdFinished += _HandleAdFinished;
        base._StartOpenAnimation();

        // When no free, buy or confirm option is available, the popup cancels itself at once,
        // which ends the game.
        if (!_freeRevivesButton.gameObject.activeSelf && !_buyRevivesButton.gameObject.activeSelf && !DataManager.instance.CanPurchaseRevive())
        {
             HandleCancelButtonClicked();
        }
    }

    protected override void _StartCloseAnimation()
    {
        HeyzapManager.Instance.OnAdFinished -= _HandleAdFinished;
        base._StartCloseAnimation();
    }

    private void _ShowConfirmButtonEnabled()
    {
        _confirmButton.interactable = true;
        _confirmButtonText.color = _enabledColor;
        _confirmButton.gameObject.SetActive(true);
    }

    private void _ShowConfirmButtonDisabled()
    {
        _confirmButton.interactable = false;
        _confirmButtonText.color = _disabledColor;
        _confirmButton.gameObject.SetActive(false);
    }

    // 
    // General
    // 
    public void HandleFreeReviveButtonClicked()
    {
        HeyzapManager.Instance.ShowVideo();
    }

    /// <summary>
    /// The revive popup is passed along so the shop's close path can call SetRevivePopupContent and
    /// rebuild these buttons after a purchase.
    /// </summary>
    public void HandleBuyReviveButtonClicked(RevivePopup revpop)
    {
        ReviveShopPopUp popup = Singleton<PopupsManager>.Instance.GetPopupInstance(REVIVESHOP_POPUP) as ReviveShopPopUp;
        popup.SetReviveShopPopupContent(revpop);
        popup.Open(false);
    }

    protected override void _HandleCloseAnimationCompleted()
    {
        base._HandleCloseAnimationCompleted();

        // Cleared once closing finishes, so the next opening does not report a free revive from an
        // earlier video.
        _usedFreeRevive = false;
    }

    // 
    // Callback calls
    // 
    private void _HandleReviveCancelled(Popup popup)
    {
        DataManager.instance.GameOver();
        AudioManager.instance.PlaySoundEffect(SoundEffects.ReviveDenied);

        Singleton<ViewsManager>.Instance.ShowView("EndGameMissionsView");
    }

    private void _HandleReviveConfirmed(Popup popup)
    {
        GameManager.instance.TryRevive(_usedFreeRevive);
        AudioManager.instance.PlaySoundEffect(SoundEffects.ReviveAccept);
    }

    private void _HandleAdFinished(bool success)
    {
        // Only a successful video acts; a failed one leaves the popup open with its choices
        // unchanged. _usedFreeRevive is set before Close so it reads true while the popup shuts.
        if (success)
        {
            _confirmed = true;
            _usedFreeRevive = true;
            Close();
        }
    }
}
