/*
 * Surprise crate reveal. Opening resets the popup to the closed crate with only the open button
 * visible, after a 0.25 s delay when coming from the end-game missions view. Pressing open blocks
 * interaction and shrinks the crate with iTween. When that finishes, SurpriseCrateManager picks a
 * reward, the matching icon and a localised amount are chosen, and icon, amount and glow scale in
 * together. Only the icon's tween reports completion, which reveals the close button and restores
 * interaction, and the glow spins in Update while it is visible.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class SurpriseRevealPopup : Popup
{
    // ************************************************************ Constants ************************************************************
    //
    // Private
    // 
    private const float _SURPRISE_CRATE_ANIMATION_DELAY = 0.0f;
    private const float _SURPRISE_CRATE_ANIMATION_DURATION = 0.7f;

    private const float _REWARD_ANIMATION_DELAY = 0.1f;
    private const float _REWARD_ANIMATION_DURATION = 0.7f;

    private const float _GLOW_ROTATION_SPEED = -50.0f;


    // ************************************************************ Properties ************************************************************
    //
    // Protected
    // 
    protected GameObject _surpriseCrateIcon;
    protected GameObject _coinsIcon;
    protected GameObject _shieldsIcon;
    protected GameObject _revivesIcon;
    protected GameObject _headstartsIcon;
    protected GameObject _scoreTriplersIcon;
    protected GameObject _openButton;
    protected GameObject _closebutton;

    protected Text _headerText;
    protected Text _rewardAmountText;
    protected Text _openButtonText;
    protected Text _closeButtonText;

    /// <summary>
    /// Remembers the last shown reward icon so the next opening can hide it.
    /// </summary>
    protected GameObject _currentRewardIcon;

    protected Transform _glowTransform;
    protected GameObject _glow;


    // ************************************************************ Methods ************************************************************
    //
    // MonoBehaviour
    // 
    protected override void _InitChildReferences()
    {
        base._InitChildReferences();

        _surpriseCrateIcon = transform.Find("ContentPanel/RewardPanel/SurpriseCrateIcon").gameObject;
        _coinsIcon = transform.Find("ContentPanel/RewardPanel/CoinsIcon").gameObject;
        _shieldsIcon = transform.Find("ContentPanel/RewardPanel/ShieldsIcon").gameObject;
        _revivesIcon = transform.Find("ContentPanel/RewardPanel/RevivesIcon").gameObject;
        _headstartsIcon = transform.Find("ContentPanel/RewardPanel/HeadstartsIcon").gameObject;
        _scoreTriplersIcon = transform.Find("ContentPanel/RewardPanel/ScoreTriplersIcon").gameObject;
        _openButton = transform.Find("ContentPanel/ButtonsPanel/OpenButton").gameObject;
        _closebutton = transform.Find("ContentPanel/ButtonsPanel/CloseButton").gameObject;
        _headerText = transform.Find("HeaderPanel/HeaderText").GetComponent<Text>();
        _rewardAmountText = transform.Find("ContentPanel/RewardPanel/RewardAmountText").GetComponent<Text>();
        _openButtonText = _openButton.transform.Find("Text").GetComponent<Text>();
        _closeButtonText = _closebutton.transform.Find("Text").GetComponent<Text>();

        _glowTransform = transform.Find("ContentPanel/RewardPanel/GlowUI");
        _glow = _glowTransform.gameObject;
    }

    // 
    // General
    // 
    private void Update()
    {
        // At 60 frames per second, deltaTime is about 0.0167, so each frame subtracts about 0.83
        // degrees and a full turn takes 360 / 50 = 7.2 seconds.
        if (_glow.activeInHierarchy)
        {
            Vector3 glowRotation = _glowTransform.localEulerAngles;
            glowRotation.z += Time.deltaTime * _GLOW_ROTATION_SPEED;
            _glowTransform.localEulerAngles = glowRotation;
        }
    }

    public void SetSurpriseRevealPopupContent()
    {
        _headerText.text = LanguageManager.Instance.GetLanguageText("Surprise reveal popup title");
        _openButtonText.text = LanguageManager.Instance.GetLanguageText("Surprise reveal open").ToUpper();
        _closeButtonText.text = LanguageManager.Instance.GetLanguageText("Surprise reveal close").ToUpper();
    }

    // 
    // Animation
    // 
    protected override void _StartOpenAnimation()
    {
        // Resets to the unrevealed state, undoing the scale-to-zero the crate received on the
        // previous opening.
        _surpriseCrateIcon.SetActive(true);
        _surpriseCrateIcon.transform.localScale = Vector3.one;

        if (_currentRewardIcon != null)
        {
            _currentRewardIcon.SetActive(false);
        }
        
        _rewardAmountText.gameObject.SetActive(false);
        _glow.SetActive(false);
        
        _openButton.SetActive(true);
        _closebutton.SetActive(false);
		// Compares by GameObject name, so renaming the end-game view's object removes the delay.
		if(Singleton<ViewsManager>.Instance.currentView.name == "EndGameMissionsView")
		{
			Singleton<ViewsManager>.Instance.DisableInteraction(false); 	// hack disable interaction if the game restarts from game over screen
			// Invoke looks the method up by name, so renaming _DelayedStartOpenAnimation silently
			// stops the popup from opening. Interaction stays disabled during the 0.25 s wait.
			Invoke("_DelayedStartOpenAnimation", 0.25f); // to give it the time to load.
		}
		else
		{
			_DelayedStartOpenAnimation();
		}
    }
	
	private void _DelayedStartOpenAnimation()
	{
		gameObject.SetActive(true); 
		Singleton<ViewsManager>.Instance.EnableInteraction(); 
        // No open tween runs here; the popup appears at once and the open-completed handler is
        // called directly.
        _HandleOpenAnimationCompleted();
	}

    public override void GoBack()
    {
        // Back is ignored until the reward has been revealed, so the crate cannot be dismissed
        // mid-animation.
        if (_closebutton.activeInHierarchy)
        {
            HandleCloseButtonClicked();
        }
    }

    protected void _StartRewardAnimation(GameObject targetObject, bool addOnCompleteMethod)
    {
        targetObject.SetActive(true);
        // Starts at zero scale so the tween grows it to full size after a 0.1 s delay over 0.7 s,
        // with easeOutBack overshooting slightly before settling.
        targetObject.transform.localScale = Vector3.zero;

        Hashtable scaleInArgs = new Hashtable();
        scaleInArgs.Add("scale", Vector3.one);
        scaleInArgs.Add("delay", _REWARD_ANIMATION_DELAY);
        scaleInArgs.Add("time", _REWARD_ANIMATION_DURATION);
        scaleInArgs.Add("easetype", "easeOutBack");

        // Passing true for just one of the parallel tweens makes _HandleRewardVisible run once
        // instead of once per element.
        if (addOnCompleteMethod)
        {
            scaleInArgs.Add("oncomplete", "_HandleRewardVisible");
            scaleInArgs.Add("oncompletetarget", gameObject);
        }

        iTween.ScaleTo(targetObject, scaleInArgs);
    }

    // 
    // Callback calls
    // 
    public void HandleOpenButtonClicked()
    {
        // Interaction stays disabled until _HandleRewardVisible re-enables it, so a second tap
        // cannot start another reveal.
        Singleton<ViewsManager>.Instance.DisableInteraction(false);

        _openButton.SetActive(false);

        Hashtable scaleOutArgs = new Hashtable();
        scaleOutArgs.Add("scale", Vector3.zero);
        scaleOutArgs.Add("delay", _SURPRISE_CRATE_ANIMATION_DELAY);
        scaleOutArgs.Add("time", _SURPRISE_CRATE_ANIMATION_DURATION);
        scaleOutArgs.Add("easetype", "easeInBack");
        // iTween calls this handler by name on the popup object, so renaming it breaks the chain
        // without a compile error.
        scaleOutArgs.Add("oncomplete", "_HandleSurpriseCrateIconHidden");
        scaleOutArgs.Add("oncompletetarget", gameObject);

        iTween.ScaleTo(_surpriseCrateIcon, scaleOutArgs);
    }

    public void HandleCloseButtonClicked()
    {
        iTween.Stop(gameObject);
        Close();
    }

    protected virtual void _HandleSurpriseCrateIconHidden()
    {
        _surpriseCrateIcon.SetActive(false);

        // The reward is picked only now, after the crate has vanished, and its amount and type are
        // then read back from the manager.
        Singleton<SurpriseCrateManager>.Instance.PickReward(false);
        int rewardAmount = Singleton<SurpriseCrateManager>.Instance.pickedRewardAmount;

        // A type string not matched below leaves _currentRewardIcon and the amount text as they
        // were from the previous reveal.
        switch (Singleton<SurpriseCrateManager>.Instance.pickerRewardType)
        {
            case "Coins reward":
                _currentRewardIcon = _coinsIcon;

                // An amount of 1 uses the singular key and every other amount the plural, so 3
                // coins reads "3 " plus the localised "Coins".
                if (rewardAmount == 1)
                {
                    _rewardAmountText.text = rewardAmount + " " + LanguageManager.Instance.GetLanguageText("Coin");
                }
                else
                {
                    _rewardAmountText.text = rewardAmount + " " + LanguageManager.Instance.GetLanguageText("Coins");
                }

                break;

            case "Shields reward":
                _currentRewardIcon = _shieldsIcon;

                if (rewardAmount == 1)
                {
                    _rewardAmountText.text = rewardAmount + " " + LanguageManager.Instance.GetLanguageText("Shield");
                }
                else
                {
                    _rewardAmountText.text = rewardAmount + " " + LanguageManager.Instance.GetLanguageText("Shields");
                }

                break;

            case "Revives reward":
                _currentRewardIcon = _revivesIcon;

                if (rewardAmount == 1)
                {
                    _rewardAmountText.text = rewardAmount + " " + LanguageManager.Instance.GetLanguageText("Revive");
                }
                else
                {
                    _rewardAmountText.text = rewardAmount + " " + LanguageManager.Instance.GetLanguageText("Revives");
                }

                break;

            case "Headstarts reward":
                _currentRewardIcon = _headstartsIcon;

                if (rewardAmount == 1)
                {
                    _rewardAmountText.text = rewardAmount + " " + LanguageManager.Instance.GetLanguageText("Headstart");
                }
                else
                {
                    _rewardAmountText.text = rewardAmount + " " + LanguageManager.Instance.GetLanguageText("Headstarts");
                }

                break;

            case "Score triplers reward":
                _currentRewardIcon = _scoreTriplersIcon;

                if (rewardAmount == 1)
                {
                    _rewardAmountText.text = rewardAmount + " " + LanguageManager.Instance.GetLanguageText("Score tripler");
                }
                else
                {
                    _rewardAmountText.text = rewardAmount + " " + LanguageManager.Instance.GetLanguageText("Score triplers");
                }

                break;
        }

        // Icon, amount and glow start together with identical timing, so they appear at the same
        // moment.
        _StartRewardAnimation(_currentRewardIcon, true);
        _StartRewardAnimation(_rewardAmountText.gameObject, false);
        _StartRewardAnimation(_glow, false);
    }

    private void _HandleRewardVisible()
    {
        // Shown only now, so the popup can be closed only once the reward is fully visible.
        _closebutton.SetActive(true);
        Singleton<ViewsManager>.Instance.EnableInteraction();
    }
}
