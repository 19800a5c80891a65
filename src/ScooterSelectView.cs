/*
 * Drives the scooter selection screen. Show starts from the selected scooter, and the prev and
 * next handlers move through the character manager's scooters and apply each one's texture as a
 * preview. Hide puts back the selected scooter's texture if browsing left another one showing.
 * Buying checks the balance in the scooter's currency, and buying or selecting refreshes the
 * panel; unlike the character screen, no change event is raised.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScooterSelectView : View
{
	private Text						_scooterNameText;
	private Text						_scooterBonusText;

	private Text						_priceText;
	private GameObject					_priceIconCoin;
	private GameObject					_priceIconRevive;

	private Button						_buyButton;

	private Button						_selectButton;
	private Text						_selectButtonText;
	private Image						_selectButtonSelectedIcon;

	private CurrentResourcesItem		_currentResourcesItem;

	/// <summary>
	/// The scooter being shown and previewed; it differs from the selected one while browsing.
	/// </summary>
	private Scooter 					_displayScooter;

	private Color						_enabledColor;
	private Color						_disabledColor;

	protected override void _Init()
	{
		base._Init();

		Transform centerPanel = transform.Find("CenterPanel");
		_scooterNameText = centerPanel.Find("ScooterNameText").GetComponent<Text>();
		_scooterBonusText = centerPanel.Find("ScooterBonusText").GetComponent<Text>();		

		_buyButton = centerPanel.Find("BuyButton").GetComponent<Button>();
		_priceText = _buyButton.transform.Find("PriceText").GetComponent<Text>();
		_priceIconCoin = _buyButton.transform.Find("PriceIconCoins").gameObject;
		_priceIconRevive = _buyButton.transform.Find("PriceIconRevives").gameObject;

		_selectButton = centerPanel.Find("SelectButton").GetComponent<Button>();
		_selectButtonText = _selectButton.transform.Find("Text").GetComponent<Text>();
		_selectButtonSelectedIcon = _selectButton.transform.Find("SelectedIcon").GetComponent<Image>();

		_currentResourcesItem = transform.Find("TopPanel/CurrentResourcesItem").GetComponent<CurrentResourcesItem>();
		_currentResourcesItem.Init(false);

		// Tints copied from the select button and reused for its label and icon.
		_enabledColor = _selectButton.colors.normalColor;
		_disabledColor = _selectButton.colors.disabledColor;

		_ShowSelectButtonState(true);
	}

	public override void Show()
	{
		base.Show();

		gameObject.SetActive(true);

		_displayScooter = Singleton<CharacterManager>.Instance.selectedScooter;
		_currentResourcesItem.Show();
		_ShowScooterInfo();

		Singleton<ViewsManager>.Instance.EnableInteraction();
	}

	public override void Hide()
	{
		base.Hide();

		_currentResourcesItem.Hide();

		// Browsing changes the texture without selecting, so restore the selected scooter's look
		// when leaving.
		if(Singleton<CharacterManager>.Instance.selectedScooter != _displayScooter)
		{
			Singleton<CharacterManager>.Instance.SetScooterTexture(Singleton<CharacterManager>.Instance.selectedScooter);
		}

		_ShowSelectButtonState(true);

		CharacterScooterSelect.Instance.DisableScooterSelect();
	}

	public override void GoBack()
	{
		Singleton<ViewsManager>.Instance.ShowView(MAIN_MENU_VIEW);
	}

	private void _ShowScooterInfo()
	{
		_scooterNameText.text = _displayScooter.GetTitle();

		// Scooters with no powerup show No bonus; others fill the bonus text with the localized
		// powerup name.
		if(_displayScooter.powerupType == PowerupTypes.None)
		{
			_scooterBonusText.text = Singleton<LanguageManager>.Instance.GetLanguageText("No bonus");
		}
		else
		{
			string powerupName = Singleton<LanguageManager>.Instance.GetLanguageText(UIHelper.GetPowerupLanguageTextID(_displayScooter.powerupType));
			_scooterBonusText.text = string.Format(Singleton<LanguageManager>.Instance.GetLanguageText("Powerup duration bonus"), powerupName);
		}

		if (_displayScooter.bought)
		{
			_buyButton.gameObject.SetActive(false);
			_selectButton.gameObject.SetActive(true);
		
			_ShowSelectButtonState(_displayScooter.selected);
		}
		else
		{
			_buyButton.gameObject.SetActive(true);
			_selectButton.gameObject.SetActive(false);

			_ShowBuyButtonState();
		}
	}

	private void _ShowBuyButtonState()
	{
		_priceText.text = _displayScooter.GetPriceText();
		if (_displayScooter.priceInPrimaryCoins)
		{
			_priceIconCoin.gameObject.SetActive(true);
			_priceIconRevive.gameObject.SetActive(false);
		}
		else
		{
			_priceIconCoin.gameObject.SetActive(false);
			_priceIconRevive.gameObject.SetActive(true);
		}
	}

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

	public void HandleMainMenuButtonClicked()
	{
		Singleton<ViewsManager>.Instance.ShowView(MAIN_MENU_VIEW);
		CharacterScooterSelect.Instance.DisableScooterSelect();
	}

	public void HandleCharactersButtonClicked()
	{
		Singleton<ViewsManager>.Instance.ShowView(CHARACTER_SELECT_VIEW);
		CharacterScooterSelect.Instance.ScooterToCharacter();
	}

	public void HandlePrevScooterButtonClicked()
	{
		_displayScooter = Singleton<CharacterManager>.Instance.GetPrevScooter(_displayScooter);
		// Preview the browsed scooter's texture, then refresh the texts and buttons.
		Singleton<CharacterManager>.Instance.SetScooterTexture(_displayScooter);
		_ShowScooterInfo();
	}

	public void HandleNextScooterButtonClicked()
	{
		_displayScooter = Singleton<CharacterManager>.Instance.GetNextScooter(_displayScooter);
		Singleton<CharacterManager>.Instance.SetScooterTexture(_displayScooter);
		_ShowScooterInfo();
	}

	public void HandleBuyButtonClicked()
	{
		// The priceInPrimaryCoins flag chooses which balance is compared with the price; when that
		// balance falls short, the popup is shown for that currency.
		if (_displayScooter.GetPrice() <= InfiniteRunner.Game.DataManager.instance.GetTotalCoins(_displayScooter.priceInPrimaryCoins))
		{
			_displayScooter.Buy();

			_ShowScooterInfo();
		}
		else
		{
			Singleton<ViewsManager>.Instance.ShowInsufficientCoinsPopup(_displayScooter.priceInPrimaryCoins);
		}
	}

	public void HandleSelectButtonClicked()
	{
		// Selecting makes the displayed scooter the selected one, so Hide then has no texture to
		// restore.
		_displayScooter.Select();

		_ShowScooterInfo();
	}
}
