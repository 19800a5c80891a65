using UnityEngine;
using UnityEngine.UI;
using InfiniteRunner.Game;

/// <summary>
/// Shop row for a bundle. It adds a subtitle and the market price refresh on top of ShopItem.
/// </summary>
public class CombinationPackShopItem : ShopItem
{
    private CombinationPack _combinationPack;
	private Text _subtitleText;
    
    public void Init(CombinationPack combinationPackIn)
    {
        base.Init(combinationPackIn);
        _combinationPack = combinationPackIn;
		_subtitleText = transform.Find("SubtitleText").GetComponent<Text>();
    }

    public override void Show()
    {
    	base.Show();
		_subtitleText.text = _combinationPack.GetSubtitle();
    }

    /// <summary>
    /// Fetch the market price first, so SetPrice reads the updated text.
    /// </summary>
    public void GetMartketPrice() {
        _combinationPack.GetMarketPrice();
        SetPrice();
    }

    public override void OnMarketPurchase() {
        _combinationPack.OnMarketPurchase();
    }

    public void HandleBuyButtonClicked()
    {
        _combinationPack.Buy();
    }
}
