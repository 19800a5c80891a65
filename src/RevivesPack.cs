/*
 * Wraps a store currency pack as a revives offer. The pack's CurrencyAmount is the quantity used
 * in the subtitle and description. GetMarketPrice caches the store price string for GetPriceText,
 * Buy only starts the store purchase, and OnMarketPurchase passes the quantity to DataManager and
 * logs the event.
 */
using Soomla;
using Soomla.Store;

public class RevivesPack : Buyable
{
	string _price;
	
	int _quantity;
	
	VirtualCurrencyPack _cp;

	public int quantity
	{
		get
		{
			return _quantity;
		}
	}
	
	public RevivesPack(VirtualCurrencyPack cp) : base(cp.ItemId, ResourcePaths.ICON_LOCATIONS[cp.ItemId], cp.Name, cp.Description)
	{
		_cp = cp;
		_quantity = _cp.CurrencyAmount;
	}
	
	public override string GetPriceText()
	{
		return _price;
	}
	
	public override string GetDescription()
	{
		return string.Format(Singleton<LanguageManager>.Instance.GetLanguageText(_descriptionLanguageTextID), new object []{ _quantity });
	}
	
	public string GetSubtitle()
	{
		// Unlike CoinsPack, the unit text is not lowercased; a quantity of 3 gives "3 " followed
		// by the "Revives" text as stored.
		return _quantity.ToString() + " " + Singleton<LanguageManager>.Instance.GetLanguageText("Revives");
	}
	
	public void GetMarketPrice()
	{
		_price = ((PurchaseWithMarket)_cp.PurchaseType).MarketItem.MarketPriceAndCurrency;
	}

	public void Buy()
	{
		StoreInventory.BuyItem(_cp.ItemId);
	}
	
	public override void OnMarketPurchase()
	{
		// Passes false as the second argument, where CoinsPack passes true for the same call.
		InfiniteRunner.Game.DataManager.instance.AdjustTotalCoins(_quantity, false);
		Singleton<AnalyticsManager>.Instance.LogEvent("Purchase", "IAP", _id, 1L);
	}
}
