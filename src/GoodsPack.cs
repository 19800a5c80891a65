/*
 * Wraps a store good as a one-off offer. GetMarketPrice caches the store's price string for
 * GetPriceText, and Buy starts the store purchase. OnMarketPurchase marks the coin doubler as
 * bought in DataManager and logs the event. HasBought asks the store for the good's balance.
 */
using Soomla;
using Soomla.Store;

public class GoodsPack : Buyable
{
	string _price;
	
	VirtualGood _vg;
	
	public GoodsPack(VirtualGood vg) : base(vg.ItemId, ResourcePaths.ICON_LOCATIONS[vg.ItemId], vg.Name, vg.Description)
	{
		_vg = vg;
	}
	
	public override string GetPriceText()
	{
		return _price;
	}
	
	public override string GetDescription()
	{
		return Singleton<LanguageManager>.Instance.GetLanguageText(_descriptionLanguageTextID);
	}
	
	public string GetSubtitle()
	{
		return Singleton<LanguageManager>.Instance.GetLanguageText("Coin doubler short description");
	}
	
	public void GetMarketPrice()
	{
		_price = ((PurchaseWithMarket)_vg.PurchaseType).MarketItem.MarketPriceAndCurrency;
	}
	
	public void Buy()
	{
		StoreInventory.BuyItem(_vg.ItemId);
	}
	
	public override void OnMarketPurchase()
	{
		InfiniteRunner.Game.DataManager.instance.SetCoinDoublerBought();
		Singleton<AnalyticsManager>.Instance.LogEvent("Purchase", "IAP", _id, 1L);
	}
	
	public bool HasBought()
	{
		// True only for a balance of exactly 1; a balance of 0 or 2 both give false.
		return _vg.GetBalance() == 1;
	}
}
