using UnityEngine;
using UnityEngine.UI;
using InfiniteRunner.Game;

/// <summary>
/// Coin-bought skip for the current objective. The button is disabled once the objective is already
/// complete.
/// </summary>
public class SkipMissionShopItem : ShopItem
{
	private SkipMission _skipMission;
	private Text _subtitleText;
	private Image _priceIcon;
	private Color _enabledColor;
	private Color _disabledColor;

	public void Init(SkipMission skipMissionIn)
	{
		base.Init(skipMissionIn);
		_skipMission = skipMissionIn;
		_subtitleText = transform.Find("SubtitleText").GetComponent<Text>();
		_priceIcon = _buyButton.transform.Find("PriceIcon").GetComponent<Image>();
		_enabledColor = _buyButton.colors.normalColor;
		_disabledColor = _buyButton.colors.disabledColor;
	}
	
	public override void Show()
	{
		base.Show();
		_subtitleText.text = _skipMission.GetSubtitle();
		
		if(_skipMission.MissionIsCompleted())
			_ShowUnbuyable();
		else
			_ShowBuyable();

		// The objective is found by index. Show and Hide must read the same slot so the handler is
		// removed from the object it was added to.
		Objective currentObjective = Singleton<MissionsManager>.Instance.currentObjectives[_skipMission.currentObjectiveIndex];
		
		// Listen for objective completion to disable the skip button when the player beats the objective
		if(currentObjective != null)
			currentObjective.OnObjectiveCompleted += _HandleObjectiveCompleted;
	}

	/// <summary>
	/// Hide unsubscribes, so repeated Show calls do not stack handlers.
	/// </summary>
	public override void Hide()
	{
		base.Hide();
		
		// Stop listening to objective events when hidden to avoid duplicate events
		Objective currentObjective = Singleton<MissionsManager>.Instance.currentObjectives[_skipMission.currentObjectiveIndex];
		
		if(currentObjective != null)
			currentObjective.OnObjectiveCompleted -= _HandleObjectiveCompleted;
	}
	
	// Is there another uncompleted mission that I can go to?
	public bool HasMission()
	{
		return _skipMission.HasMission();
	}
	
	private void _ShowBuyable()
	{
		_buyButton.interactable = true;					
		_priceText.color = _enabledColor;
		_priceIcon.color = _enabledColor;
	}
	
	private void _ShowUnbuyable()
	{
		_buyButton.interactable = false;
		_priceText.color = _disabledColor;
		_priceIcon.color = _disabledColor;
	}
	
	public void HandleBuyButtonClicked()
	{
		// Buying is allowed when the price is at most the coin total; a price equal to the total
		// passes.
		if(_skipMission.GetPrice() <= DataManager.instance.GetTotalCoins(true))
		{
			_skipMission.Buy();
			// After buying, the skip is disabled right away without waiting for the objective
			// event.
			_ShowUnbuyable();
			AudioManager.instance.PlaySoundEffect(SoundEffects.BuyItem);
		}
		else
		{
			Singleton<ViewsManager>.Instance.ShowInsufficientCoinsPopup();
		}
	}
	
	// If the objective is completed, there is no need to skip it anymore
	private void _HandleObjectiveCompleted(Objective objective)
	{
		_ShowUnbuyable();
	}
}
