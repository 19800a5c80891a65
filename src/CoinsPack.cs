/*
 * Wraps a store currency pack as a coin offer. The pack's ItemId picks the icon, its Name and
 * Description act as language text IDs, and its CurrencyAmount is the coin quantity.
 * GetMarketPrice must run before GetPriceText, which returns null until then. Buy only starts the
 * store purchase; OnMarketPurchase credits the coins and logs the event.
 */
using Soomla;
using Soomla.Store;

public class CoinsPack : Buyable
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
	
	/// <summary>
	/// Throws KeyNotFoundException when the ItemId has no entry in ResourcePaths.ICON_LOCATIONS.
	/// </summary>
	public CoinsPack(VirtualCurrencyPack cp) : base(cp.ItemId, ResourcePaths.ICON_LOCATIONS[cp.ItemId], cp.Name, cp.Description)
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
		// The quantity fills the {0} placeholder of the description text.
		return string.Format(Singleton<LanguageManager>.Instance.GetLanguageText(_descriptionLanguageTextID), new object []{ _quantity });
	}
	
	public string GetSubtitle()
	{
		return _quantity.ToString() + " " + Singleton<LanguageManager>.Instance.GetLanguageText("Coins").ToLower();
	}
	
	public void GetMarketPrice()
	{
		// The cast throws if the pack's purchase type is not PurchaseWithMarket.
		_price = ((PurchaseWithMarket)_cp.PurchaseType).MarketItem.MarketPriceAndCurrency;
	}

	public void Buy()
	{
		StoreInventory.BuyItem(_cp.ItemId);
	}
	
	public override void OnMarketPurchase()
	{
		InfiniteRunner.Game.DataManager.instance.AdjustTotalCoins(_quantity, true);
		Singleton<AnalyticsManager>.Instance.LogEvent("Purchase", "IAP", _id, 1L);
	}
}
