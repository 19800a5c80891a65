/*
 * Weekly challenge reward popup. SetWeeklyChallengeRewardPopupContent fills in localised headings
 * plus fixed progress and reward figures. Opening disables interaction, waits 0.25 s, then shows
 * the popup and runs the open-completed handler, which calls
 * WeeklyChallengeManager.RewardCompletion before the base handling. Back and the close button both
 * just close.
 */
using UnityEngine.UI;

public class WeeklyChallengeRewardPopup : Popup 
{
    // ************************************************************ Properties ************************************************************
    //
    // Private
    // 
    private Text _headerText;
    private Text _closeButtonText;
    private Text _challengeHeaderText;
    private Text _challengeProgressText;
    private Text _rewardsHeader;
    private Text _coinsText;
    private Text _shieldsText;
    private Text _revivesText;


    // ************************************************************ Methods ************************************************************
    //
    // Init
    // 
    protected override void _InitChildReferences()
    {
        base._InitChildReferences();

        _headerText = transform.Find("HeaderPanel/HeaderText").GetComponent<Text>();
        _closeButtonText = transform.Find("ContentPanel/CloseButton/Text").GetComponent<Text>();
        _challengeHeaderText = transform.Find("ContentPanel/ChallengeHeader").GetComponent<Text>();
        _challengeProgressText = transform.Find("ContentPanel/ChallengePanel/ProgressText").GetComponent<Text>();
        _rewardsHeader = transform.Find("ContentPanel/RewardsHeader").GetComponent<Text>();
        _coinsText = transform.Find("ContentPanel/RewardsPanel/CoinsPanel/CoinsText").GetComponent<Text>();
        _shieldsText = transform.Find("ContentPanel/RewardsPanel/ShieldsPanel/ShieldsText").GetComponent<Text>();
        _revivesText = transform.Find("ContentPanel/RewardsPanel/RevivesPanel/RevivesText").GetComponent<Text>();
    }

    // 
    // Setters 
    // 
    public void SetWeeklyChallengeRewardPopupContent()
    {
        _headerText.text = LanguageManager.Instance.GetLanguageText("Weekly challenge reward popup title");
        _closeButtonText.text = LanguageManager.Instance.GetLanguageText("Weekly challenge reward close").ToUpper();
        _challengeHeaderText.text = LanguageManager.Instance.GetLanguageText("You collected");

        // These figures are literal, so the text always reads "20/20" with 500, 10 and 5 below,
        // whatever the challenge state.
        _challengeProgressText.text = 20 + "/" + 20;

        _rewardsHeader.text = LanguageManager.Instance.GetLanguageText("You earned");

        _coinsText.text = 500.ToString();
        _shieldsText.text = 10.ToString();
        _revivesText.text = 5.ToString();
    }

    // 
    // General
    // 
    protected override void _StartOpenAnimation()
    {
        Singleton<ViewsManager>.Instance.DisableInteraction(false);     // hack disable interaction if the game ends, until the popup is visible again
        // Invoke finds the method by name; renaming it leaves the popup hidden with interaction
        // disabled.
        Invoke("_DelayedStartOpenAnimation", 0.25f);                                // sometimes the popup is too fast ready and that causes tilting when shown.  
    }

	private void _DelayedStartOpenAnimation()
	{
		gameObject.SetActive(true); 
		Singleton<ViewsManager>.Instance.EnableInteraction(); 
        // Called directly rather than after a tween, so reward completion runs as soon as the
        // popup appears.
        _HandleOpenAnimationCompleted();
	}

    public override void GoBack()
    {
        HandleCloseButtonClicked();
    }

    // 
    // Callback calls
    // 
    public void HandleCloseButtonClicked()
    {
        Close();
    }

    protected override void _HandleOpenAnimationCompleted()
    {
        // Runs on every opening, so each showing of this popup triggers reward completion once
        // more.
        Singleton<WeeklyChallengeManager>.Instance.RewardCompletion();

        base._HandleOpenAnimationCompleted();
    }
}
