/*
 * Drives the character selection screen: it shows one character at a time with its outfits, a 3D
 * preview and buy or select controls, and pulses the browse arrows after a period without
 * browsing. Show starts from the character manager's selected character and that character's
 * current outfit. The prev and next handlers swap the displayed character, rebuild the outfit
 * buttons and preview, and update the neighbouring head icons. Outfit buttons report clicks back
 * through their event, and a click only changes which outfit is displayed. Buying and selecting
 * change the outfit itself and then raise the static OnCharacterChange delegate.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class CharacterSelectView : View
{
	public delegate void CharacterChangeHandler ();
	/// <summary>
	/// Static, so subscribers receive it from any instance; it is raised after a successful buy or
	/// a select.
	/// </summary>
	public static CharacterChangeHandler OnCharacterChange;

	private Text						_characterNameText;
	private Text						_outfitNameText;
	private Text						_unlockText;

	private Text						_priceText;
	private Image						_priceIconCoin;
	private Image						_priceIconRevive;

	private Button						_buyButton;

	private Button						_selectButton;
	private Text						_selectButtonText;
	private Image						_selectButtonSelectedIcon;

	/// <summary>
	/// Parent of the outfit panels; each panel holds up to three buttons under its first child.
	/// </summary>
	private Transform					_outfitsPanels;
	/// <summary>
	/// Buttons for the displayed character, in outfit order; rebuilt whenever the displayed
	/// character changes.
	/// </summary>
	private List<OutfitButton>			_outfitButtons;

	/// <summary>
	/// Character and outfit being shown, which may differ from the selected ones until the player
	/// presses Select.
	/// </summary>
	private Character 					_displayCharacter;
	private Outfit						_displayOutfit;

	[SerializeField]private Transform			_previewCharacterHolder;
	private GameObject					_previewCharacter;

	private CurrentResourcesItem		_currentResourcesItem;

	/// <summary>
	/// Index of the displayed character in the character manager, used to pick the neighbouring
	/// faces; -1 until SetHeads runs.
	/// </summary>
	private int _currentFace=-1;
	/// <summary>
	/// Copied from the select button's normal and disabled colors in _Init and reused to tint the
	/// price and select labels and icons.
	/// </summary>
	private Color						_enabledColor;
	private Color						_disabledColor;
	/// <summary>
	/// Counts down idle time; at zero the arrows start pulsing. It is reset to the max by _Init,
	/// when a pulse starts and on every character change.
	/// </summary>
	private float _waittimer = 5;
	private float _waittimer_max = 15;
	/// <summary>
	/// Seconds one pulse lasts; the pulse stops when this runs out.
	/// </summary>
	private float _pulsetimer = 1;
	private float _pulsetimer_max = 2;

	/// <summary>
	/// Head sprites in the character manager's character order; SetHeads reads the neighbours of
	/// the current index with wraparound.
	/// </summary>
	[SerializeField]
	private Sprite[] _faces;

	private Image _prevFace;
	private Image _nextFace;
	private Image _prevArrow;
	private Image _nextArrow;
	private bool arrowPulse;
	/// <summary>
	/// Time.time at the start of the current pulse, so the sine in Pulse begins from the same phase
	/// every time.
	/// </summary>
	private float _pulseAlphaStartTime;

	protected override void _Init()
	{
		base._Init();

		Transform centerPanel = transform.Find("CenterPanel");
		_characterNameText = centerPanel.Find("CharacterNameText").GetComponent<Text>();
		_outfitNameText = centerPanel.Find("OutfitNameText").GetComponent<Text>();
		_unlockText = centerPanel.Find("UnlockText").GetComponent<Text>();

		_buyButton = centerPanel.Find("BuyButton").GetComponent<Button>();
		_priceText = _buyButton.transform.Find("PriceText").GetComponent<Text>();
		_priceIconCoin = _buyButton.transform.Find("PriceIconCoins").GetComponent<Image>();
		_priceIconRevive = _buyButton.transform.Find("PriceIconRevives").GetComponent<Image>();

		_selectButton = centerPanel.Find("SelectButton").GetComponent<Button>();
		_selectButtonText = _selectButton.transform.Find("Text").GetComponent<Text>();
		_selectButtonSelectedIcon = _selectButton.transform.Find("SelectedIcon").GetComponent<Image>();

		_outfitsPanels = centerPanel.Find("Outfits/OutfitsPanels");

		_prevFace = transform.Find ("CenterPanel/PrevHeadIcon").GetComponent<Image> ();
		_nextFace = transform.Find ("CenterPanel/NextHeadIcon").GetComponent<Image> ();
		_prevArrow = transform.Find ("CenterPanel/PrevCharacterButton").GetComponent<Image> ();
		_nextArrow = transform.Find ("CenterPanel/NextCharacterButton").GetComponent<Image> ();

		// Start a full idle wait before the first arrow pulse.
		_waittimer = _waittimer_max;
		_pulsetimer = _pulsetimer_max;

		_currentResourcesItem = transform.Find("TopPanel/CurrentResourcesItem").GetComponent<CurrentResourcesItem>();
		_currentResourcesItem.Init(false);

		_outfitButtons = new List<OutfitButton>();
		_previewCharacter = null;

		// Capture the select button's tints before any state change so labels and icons can match
		// an enabled or disabled button.
		_enabledColor = _selectButton.colors.normalColor;
		_disabledColor = _selectButton.colors.disabledColor;

		_ShowSelectButtonState(true);
	}

	public override void Show()
	{
		base.Show();

		gameObject.SetActive(true);

		_currentResourcesItem.Show();

		// Always open on the character and outfit that are actually selected, discarding any
		// browsing from an earlier visit.
		_displayCharacter = Singleton<CharacterManager>.Instance.selectedCharacter;
		_displayOutfit = _displayCharacter.currentOutfit;

		SetHeads ();
		// Rebuild the outfit buttons and the preview, since the displayed character may have
		// changed since the last Show.
		_ShowCharacterInfo(true, true);

		Singleton<ViewsManager>.Instance.EnableInteraction();
	}

	public override void Hide()
	{
		base.Hide();

		_currentResourcesItem.Hide();
		_ShowSelectButtonState(true);

		CharacterScooterSelect.Instance.DisableCharacterSelect();
	}

	public override void GoBack()
	{
		Singleton<ViewsManager>.Instance.ShowView(MAIN_MENU_VIEW);
	}

	/// <summary>
	/// Refreshes the whole panel for _displayCharacter and _displayOutfit. showDifferentCharacter
	/// rebuilds the outfit buttons from scratch and callShowCharacterModel swaps the preview model;
	/// buy and select clicks pass neither, and an outfit button click passes only the model flag.
	/// </summary>
	private void _ShowCharacterInfo(bool callShowCharacterModel = false, bool showDifferentCharacter = false)
	{
		if(showDifferentCharacter)
		{
			foreach(OutfitButton outfitButton in _outfitButtons)
			{
				// Unhook before releasing the instance so a released button no longer calls into
				// this view.
				outfitButton.OnOutfitButtonClicked -= _HandleOutfitButtonClicked;
				// The button sits under the panel's first child, so parent.parent is the panel;
				// hiding it here lets the loop below show only the panels it fills.
				outfitButton.transform.parent.parent.gameObject.SetActive(false);
				Singleton<ResourcesManager>.Instance.RemoveResourceInstance(outfitButton.gameObject);
			}

			_outfitButtons = new List<OutfitButton>();
			for(int i=0; i < _displayCharacter.outfits.Count; i++)
			{
				GameObject outfitButtonObject = Singleton<ResourcesManager>.Instance.GetResourceInstance("UI/Views/Player/OutfitButton");
				// Three buttons per panel: outfit index 4 gives 4/3 = 1, the second panel. The
				// panel count must cover the outfit count divided by three.
				Transform panel = _outfitsPanels.GetChild(i/3);

				panel.gameObject.SetActive(true);
				outfitButtonObject.transform.SetParent(panel.GetChild(0), false);

				OutfitButton outfitButton = outfitButtonObject.GetComponent<OutfitButton>();
				// Buttons are labelled from 1, so outfit index 0 shows as 1.
				outfitButton.Init(i + 1);
				outfitButton.OnOutfitButtonClicked += _HandleOutfitButtonClicked;
				_outfitButtons.Add(outfitButton);
			}
		}

		if(callShowCharacterModel)
		{
			_ShowCharacterModel();
		}

		_characterNameText.text = _displayCharacter.GetName();
		_outfitNameText.text = _displayOutfit.GetTitle();

		// Bought outfits get the select button; unbought ones get the buy button, and
		// _ShowBuyButtonState sets the lock message for them.
		if (_displayOutfit.bought)
		{
			_buyButton.gameObject.SetActive(false);
			_selectButton.gameObject.SetActive(true);
			_unlockText.gameObject.SetActive(false);
 
			_ShowSelectButtonState(_displayOutfit.selected);
		}
		else
		{
			_buyButton.gameObject.SetActive(true);
			_selectButton.gameObject.SetActive(false);

			_ShowBuyButtonState();
		}

		// Each button shows its outfit's status and only the displayed outfit is highlighted;
		// buttons beyond the character's outfit count are hidden.
		for(int i=0; i < _outfitButtons.Count; i++)
		{
			if(i < _displayCharacter.outfits.Count)
			{
				_outfitButtons[i].gameObject.SetActive(true);
				_outfitButtons[i].ShowForOutfit(_displayCharacter.outfits[i], _displayCharacter.outfits[i] == _displayOutfit);	
			}
			else
			{
				_outfitButtons[i].gameObject.SetActive(false);
			}
		}
	}

	private void _ShowCharacterModel()
	{
		// A child in the holder means a preview exists; release it before loading the next one so
		// only one model sits in the holder.
		if (_previewCharacterHolder.childCount > 0)
		{
			Singleton<ResourcesManager>.Instance.RemoveResourceInstance(_previewCharacter);
		} 

		// The model comes from the outfit, not the character.
		_previewCharacter = Singleton<ResourcesManager>.Instance.GetResourceInstance(_displayOutfit.modelPath);
		_previewCharacter.transform.SetParent(_previewCharacterHolder, false);
	}

	private void _ShowBuyButtonState()
	{
		_priceText.text = _displayOutfit.GetPriceText();
		// priceInPrimaryCoins picks the currency icon; the same flag chooses the balance checked
		// in HandleBuyButtonClicked.
		if (_displayOutfit.priceInPrimaryCoins)
		{
			_priceIconCoin.gameObject.SetActive(true);
			_priceIconRevive.gameObject.SetActive(false);
		}
		else
		{
			_priceIconCoin.gameObject.SetActive(false);
			_priceIconRevive.gameObject.SetActive(true);
		}

		// Outfits unlock in order: while the character's current outfit is unbought, any other
		// outfit shows the Unlock first message naming that outfit, and its buy button is disabled
		// and greyed.
		if(!_displayCharacter.currentOutfit.bought && _displayCharacter.currentOutfit != _displayOutfit)
		{
			_unlockText.gameObject.SetActive(true);
			_unlockText.text = string.Format(Singleton<LanguageManager>.Instance.GetLanguageText("Unlock first"), _displayCharacter.currentOutfit.GetTitle());
			_buyButton.interactable = false;

			_priceText.color = _disabledColor;
			_priceIconCoin.color = _disabledColor;
			_priceIconRevive.color = _disabledColor;
		}
		else
		{
			_unlockText.gameObject.SetActive(false);
			_buyButton.interactable = true;

			_priceText.color = _enabledColor;
			_priceIconCoin.color = _enabledColor;
			_priceIconRevive.color = _enabledColor;
		}
	}

	/// <summary>
	/// Selected disables the button and shows the icon in the disabled tint; otherwise the button
	/// is live with a Select label and the icon hidden.
	/// </summary>
	private void _ShowSelectButtonState(bool selected)
	{
		if (selected)
		{
			_selectButtonText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Selected").ToUpper();
			_selectButton.interactable = false;

			_selectButtonText.color = _disabledColor;
			_selectButtonSelectedIcon.color = _disabledColor;

			_selectButtonSelectedIcon.gameObject.SetActive(true);
		}
		else
		{
			_selectButtonText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Select").ToUpper();
			_selectButton.interactable = true;

			_selectButtonText.color = _enabledColor;
			_selectButtonSelectedIcon.color = _enabledColor;

			_selectButtonSelectedIcon.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Runs an idle timer and an arrow pulse. After _waittimer_max seconds without browsing,
	/// arrowPulse is set; both arrows then share an alpha of 0.5 plus half of Pulse, between 0.5
	/// and 1, until _pulsetimer_max seconds pass and the alpha returns to 1.
	/// </summary>
	void Update()
	{
		if (_waittimer > 0)
			_waittimer -= Time.deltaTime;
		else if (_waittimer <= 0) {
			if (_waittimer != -1)
			{
				arrowPulse = true;
				_pulseAlphaStartTime = Time.time;
			}
			// The idle timer restarts at once, so it counts toward the next pulse while this one
			// runs.
			_waittimer = _waittimer_max;
		}
		if (arrowPulse)
		{
			// Both arrows take the previous arrow's RGB so they stay identical; at pulse start
			// Pulse(0) is 0.5, giving an alpha of 0.75.
			_nextArrow.color = new Color (_prevArrow.color.r, _prevArrow.color.g, _prevArrow.color.b, 0.5f + (Pulse(Time.time - _pulseAlphaStartTime) / 2));
			_prevArrow.color = _nextArrow.color;
			if (_pulsetimer > 0)
				_pulsetimer -= Time.deltaTime;
			else if (_pulsetimer <= 0)
			{
				_nextArrow.color = new Color (_prevArrow.color.r, _prevArrow.color.g, _prevArrow.color.b, 1);
				_prevArrow.color = _nextArrow.color;
				if (_pulsetimer != -1)
					arrowPulse = false;
				// Reset so the next pulse lasts the full time again.
				_pulsetimer = _pulsetimer_max;
			}
		}
	}

	public void HandleMainMenuButtonClicked()
	{
		Singleton<ViewsManager>.Instance.ShowView(MAIN_MENU_VIEW);
		CharacterScooterSelect.Instance.DisableCharacterSelect();
	}

	public void HandleSpaceScootersButtonClicked()
	{
		Singleton<ViewsManager>.Instance.ShowView(SCOOTER_SELECT_VIEW);
		CharacterScooterSelect.Instance.CharacterToScooter();
	}

	public void HandlePrevCharacterButtonClicked()
	{
		// Moves through the manager's character order; the displayed outfit resets to that
		// character's current outfit.
		_displayCharacter = Singleton<CharacterManager>.Instance.GetPrevCharacter(_displayCharacter);
		_displayOutfit = _displayCharacter.currentOutfit;

		_ShowCharacterInfo(true, true);
		SetHeads ();
		// Browsing counts as activity, so the idle wait before the next arrow pulse restarts.
		_waittimer = _waittimer_max;
	}

	public void HandleNextCharacterButtonClicked()
	{
		_displayCharacter = Singleton<CharacterManager>.Instance.GetNextCharacter(_displayCharacter);
		_displayOutfit = _displayCharacter.currentOutfit;

		_ShowCharacterInfo(true, true);
		SetHeads ();
		_waittimer = _waittimer_max;
	}

	public void HandleBuyButtonClicked()
	{
		// GetTotalCoins takes the currency flag, so the price is compared with the matching
		// balance: a price of 500 against a balance of 300 shows the insufficient-coins popup
		// instead of buying.
		if (_displayOutfit.GetPrice() <= InfiniteRunner.Game.DataManager.instance.GetTotalCoins(_displayOutfit.priceInPrimaryCoins))
		{
			_displayOutfit.Buy();

			// No flags: the character and model are unchanged, so only the controls and button
			// icons need refreshing.
			_ShowCharacterInfo();

			if (OnCharacterChange != null)
			{
				OnCharacterChange();
			}
		}
		else
		{
			Singleton<ViewsManager>.Instance.ShowInsufficientCoinsPopup(_displayOutfit.priceInPrimaryCoins);
		}
	}

	public void HandleSelectButtonClicked()
	{
		// Select acts on the displayed outfit, and the refreshed panel then shows Selected for it.
		_displayOutfit.Select();

		_ShowCharacterInfo();

		if (OnCharacterChange != null)
		{
			OnCharacterChange();
		}
	}

	/// <summary>
	/// Shows the neighbouring characters' faces, wrapping at both ends: with four faces and index
	/// 3, next shows face 0 and previous face 2; at index 0, previous shows face 3.
	/// </summary>
	private void SetHeads ()
	{
		_currentFace = Singleton<CharacterManager>.Instance.GetCharacterIndex (_displayCharacter);

		if (_currentFace + 1 < _faces.Length)
			_nextFace.sprite = _faces [_currentFace + 1];
		else
			_nextFace.sprite = _faces [0];

		if (_currentFace - 1 >= 0)
			_prevFace.sprite = _faces [_currentFace - 1];
		else
			_prevFace.sprite = _faces [_faces.Length - 1];
	}

	/// <summary>
	/// Maps time into 0..1 with a sine; at time 0 it returns 0.5.
	/// </summary>
	float Pulse(float time)
	{
		return 0.5f * (1 + Mathf.Sin(12.56f * time));
	}

	/// <summary>
	/// Clicking the outfit already displayed does nothing; otherwise only the outfit and the model
	/// change and the existing buttons are kept.
	/// </summary>
	private void _HandleOutfitButtonClicked(Outfit outfit)
	{
		if(_displayOutfit == outfit)
		{
			return;
		}

		_displayOutfit = outfit;
		_ShowCharacterInfo(true);
	}
}
