/*
 * Shop row for a powerup upgrade. The number of LevelsBar children sets the maximum level. Show
 * colors one indicator per level reached, and the buy button is disabled at the maximum. Buying
 * checks the coin total and then calls Upgrade.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using InfiniteRunner.Game;

public class UpgradableShopItem : ShopItem
{
    private Upgradable _upgradable;
    private List<Image> _levelIndicators;
    private Image _priceIcon;
    private Color _enabledColor;
    private Color _disabledColor;
    private Color _defaultProgressIndicatorColor;
    private Color _unlockedProgressIndicatorColor;
    
    public void Init(Upgradable upgradableIn)
    {
        base.Init(upgradableIn);
        _upgradable = upgradableIn;
        _priceIcon = _buyButton.transform.Find("PriceIcon").GetComponent<Image>();
        _enabledColor = _buyButton.colors.normalColor;
        _disabledColor = _buyButton.colors.disabledColor;
        _defaultProgressIndicatorColor = new Color(1f, 1f, 1f);
        _unlockedProgressIndicatorColor = new Color(0.6f, 0.8f, 0.2f);
        
        // Collect the level indicators in a list
        Transform levelsBar = transform.Find("LevelsBar");
        _levelIndicators = new List<Image>();
        // One indicator per LevelsBar child, in child order, with index n standing for level n+1.
        for(int levelIndex = 0; levelIndex < levelsBar.childCount; levelIndex++)
        {
            _levelIndicators.Add(levelsBar.GetChild(levelIndex).GetComponent<Image>());
        }
    }

    public override void Show()
    {
        base.Show();
        
        // Colors indicators 0 to level-1. Hide paints them all white again so a later Show starts
        // from a clean bar.
        for(int levelIndex = 0; levelIndex < Singleton<PowerupsManager>.Instance.GetPowerupLevel(_upgradable.powerupType); levelIndex++)
        {
            _levelIndicators[levelIndex].color = _unlockedProgressIndicatorColor;
        }
        
        _UpdatePriceAndAvailability();
    }

    public override void Hide()
    {
        base.Hide();
        
        for(int levelIndex = 0; levelIndex < _levelIndicators.Count; levelIndex++)
        {
            _levelIndicators[levelIndex].color = _defaultProgressIndicatorColor;
        }
    }
    
    private void _UpdatePriceAndAvailability()
    {
        // Maximum level is reached when the level equals the indicator count. For example, with 5
        // indicators at level 5, the row shows "-" and a disabled button.
        if(Singleton<PowerupsManager>.Instance.GetPowerupLevel(_upgradable.powerupType) == _levelIndicators.Count)
            _ShowUnbuyable();
        else
            _ShowBuyable();
    }
    
    private void _ShowBuyable()
    {
        _buyButton.interactable = true;
        _priceText.color = _enabledColor;
        _priceIcon.color = _enabledColor;
        // Replaces the price text that base.Show set.
        _priceText.text = _upgradable.GetPriceText();
    }
    
    private void _ShowUnbuyable()
    {
        _buyButton.interactable = false;
        _priceText.color = _disabledColor;
        _priceIcon.color = _disabledColor;
        _priceText.text = "-";
    }
    
    public void HandleBuyButtonClicked()
    {
        // A price equal to the coin total still buys.
        if(_upgradable.GetPrice() <= DataManager.instance.GetTotalCoins(true))
        {
            _upgradable.Upgrade();
            AudioManager.instance.PlaySoundEffect(SoundEffects.BuyItem);
            // Read after Upgrade, so level-1 indexes the newly reached level. For example, going
            // from 2 to 3 colors index 2.
            _levelIndicators[Singleton<PowerupsManager>.Instance.GetPowerupLevel(_upgradable.powerupType) - 1].color = _unlockedProgressIndicatorColor;
            _UpdatePriceAndAvailability();
        }
        else
        {
            Singleton<ViewsManager>.Instance.ShowInsufficientCoinsPopup();
        }
    }
}
