/*
 * Shop row for a goods pack bought once. Show fills the subtitle and disables the buy button once
 * the pack reports it is bought, and a market purchase disables it at once; price lookups and buy
 * clicks go to the pack.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoodsShopItem : ShopItem {
    private GoodsPack _goodsPack;
    private Text _subtitleText;

    public void Init(GoodsPack goodsPackIn) {
        base.Init(goodsPackIn);
        _goodsPack = goodsPackIn;
        _subtitleText = transform.Find("SubtitleText").GetComponent<Text>();
    }

    public override void Show() {
        base.Show();
        _subtitleText.text = _goodsPack.GetSubtitle();
        _buyButton.interactable = !_goodsPack.HasBought();
    }

    public void GetMartketPrice() {
        _goodsPack.GetMarketPrice();
        SetPrice();
    }

    public override void OnMarketPurchase() {
        _goodsPack.OnMarketPurchase();
        _buyButton.interactable = false;
    }

    public void HandleBuyButtonClicked() {
        _goodsPack.Buy();
    }
}
