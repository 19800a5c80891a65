/*
 * Shop row for a combination pack: Init stores the pack and its subtitle label, Show fills that
 * label, and price lookups, market purchases and buy clicks are passed on to the pack.
 */
using UnityEngine;
using UnityEngine.UI;

public class CombinationPackShopItem : ShopItem {
    private CombinationPack _combinationPack;
    private Text _subtitleText;

    public void Init(CombinationPack combinationPackIn) {
        base.Init(combinationPackIn);
        _combinationPack = combinationPackIn;
        // Init must run before Show, which writes to this label.
        _subtitleText = transform.Find("SubtitleText").GetComponent<Text>();
    }

    public override void Show() {
        base.Show();
        _subtitleText.text = _combinationPack.GetSubtitle();
    }

    public void GetMartketPrice() {
        _combinationPack.GetMarketPrice();
        SetPrice();
    }

    public override void OnMarketPurchase() {
        _combinationPack.OnMarketPurchase();
    }

    public void HandleBuyButtonClicked() {
        _combinationPack.Buy();
    }
}
