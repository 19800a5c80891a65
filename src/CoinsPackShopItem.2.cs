using UnityEngine;
using UnityEngine.UI;
using InfiniteRunner.Game;

/// <summary>
/// Shop row for a coin pack. It adds a subtitle, the market price refresh and the purchase
/// forwarding.
/// </summary>
public class CoinsPackShopItem : ShopItem
{
    private CoinsPack _coinsPack;
	private Text _subtitleText;

    public void Init(CoinsPack coinsPackIn)
    {
        base.Init(coinsPackIn);
        _coinsPack = coinsPackIn;
		_subtitleText = transform.Find("SubtitleText").GetComponent<Text>();
    }

    public override void Show()
    {
    	base.Show();
		_subtitleText.text = _coinsPack.GetSubtitle();
    }

    /// <summary>
    /// The market price must be fetched before SetPrice, or the old text stays on the button.
    /// </summary>
    public void GetMartketPrice() {
        _coinsPack.GetMarketPrice();
        SetPrice();
    }

    public override void OnMarketPurchase() {
        _coinsPack.OnMarketPurchase();
    }

    public void HandleBuyButtonClicked()
    {
        _coinsPack.Buy();
    }
}
