/*
 * Shop row for a consumable bought with coins. Show fills the subtitle and subscribes to amount
 * changes, and Hide unsubscribes, so each Show needs a matching Hide or handlers stack up.
 */
using UnityEngine;
using UnityEngine.UI;
using InfiniteRunner.Game;

public class ConsumableShopItem : ShopItem {
    private Consumable _consumable;
    private Text _subtitleText;

    public void Init(Consumable consumableIn) {
        base.Init(consumableIn);
        _consumable = consumableIn;
        _subtitleText = transform.Find("SubtitleText").GetComponent<Text>();
    }

    public override void Show() {
        base.Show();
        _subtitleText.text = _consumable.GetSubtitle();
        DataManager.instance.OnConsumableAmountChanged += _HandleConsumableAmountChanged;
    }

    public override void Hide() {
        base.Hide();
        DataManager.instance.OnConsumableAmountChanged -= _HandleConsumableAmountChanged;
    }

    public void HandleBuyButtonClicked() {
        // A price equal to the total counts as affordable, e.g. price 500 with 500 coins buys;
        // otherwise the insufficient-coins popup opens.
        if (_consumable.GetPrice() <= DataManager.instance.GetTotalCoins(true)) {
            _consumable.Buy();
            _subtitleText.text = _consumable.GetSubtitle();
            AudioManager.instance.PlaySoundEffect(SoundEffects.BuyItem);
        }
        else {
            ViewsManager.Instance.ShowInsufficientCoinsPopup(true);
        }
    }

    public void _HandleConsumableAmountChanged(string consumableID) {
        // The event fires for every consumable, so only a matching ID refreshes this row.
        if (consumableID == _consumable.itemId) {
            _subtitleText.text = _consumable.GetSubtitle();
        }
    }
}
