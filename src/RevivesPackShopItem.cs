/*
 * Shop row for a revives pack. It adds a subtitle to the base display and forwards price refresh,
 * market purchase and buy clicks to its RevivesPack.
 */
using UnityEngine;
using UnityEngine.UI;
using InfiniteRunner.Game;

public class RevivesPackShopItem : ShopItem
{
    private RevivesPack _revivesPack;
	private Text _subtitleText;
    
    public void Init(RevivesPack revivesPackIn)
    {
        base.Init(revivesPackIn);
        _revivesPack = revivesPackIn;
		_subtitleText = transform.Find("SubtitleText").GetComponent<Text>();
    }

    public override void Show()
    {
    	base.Show();
		_subtitleText.text = _revivesPack.GetSubtitle();
    }

    /// <summary>
    /// The pack fetches its market price first, so the following SetPrice re-reads the updated
    /// text.
    /// </summary>
    public void GetMartketPrice() {
        _revivesPack.GetMarketPrice();
        SetPrice();
    }

    public override void OnMarketPurchase() {
        _revivesPack.OnMarketPurchase();
    }

    public void HandleBuyButtonClicked()
    {
        _revivesPack.Buy();
    }
}
