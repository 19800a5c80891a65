/*
 * Shop row for a coins pack: Init stores the pack and finds its subtitle label, Show fills that
 * label, and price lookups, market purchases and buy clicks are passed on to the pack.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinsPackShopItem : ShopItem {
    private CoinsPack _coinsPack;
    private Text _subtitleText;

    public void Init(CoinsPack coinsPackIn) {
        base.Init(coinsPackIn);
        _coinsPack = coinsPackIn;
        // Init must run before Show, which writes to this label.
        _subtitleText = transform.Find("SubtitleText").GetComponent<Text>();
    }

    public override void Show() {
        base.Show();
        _subtitleText.text = _coinsPack.GetSubtitle();
    }

    public void GetMartketPrice() {
        _coinsPack.GetMarketPrice();
        SetPrice();
    }

    public override void OnMarketPurchase() {
        _coinsPack.OnMarketPurchase();
    }
    
    public void HandleBuyButtonClicked() {
        _coinsPack.Buy();
    }
}
