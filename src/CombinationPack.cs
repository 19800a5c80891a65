/*
 * Wraps a store currency pack as a bundle offer. The pack's CurrencyAmount is not credited; it is
 * the key into IAPAssets.COMBINATION_PACK_VALUES, which supplies the coins, shields and revives
 * shown in the description and granted by RewardPack. As with the other market packs,
 * GetMarketPrice fills the price text and Buy only starts the store purchase.
 */
using Soomla;
using Soomla.Store;

public class CombinationPack : Buyable
{
	string _price;

	int _quantity;

	VirtualCurrencyPack _cp;
	
	CombinationPackValues _combinationPackValues;

	public int quantity
	{
		get
		{
			return _quantity;
		}
	}
	
	public CombinationPack(VirtualCurrencyPack cp) : base(cp.ItemId, ResourcePaths.ICON_LOCATIONS[cp.ItemId], cp.Name, cp.Description)
	{
		_cp = cp;
		_quantity = _cp.CurrencyAmount;
		// The pack's currency amount must be a valid key or index of COMBINATION_PACK_VALUES, or
		// construction fails.
		_combinationPackValues = IAPAssets.COMBINATION_PACK_VALUES[_quantity];
	}
	
	public override string GetPriceText()
	{
		return _price;
	}
	
	public override string GetDescription()
	{
		// Uses a fixed text ID rather than _descriptionLanguageTextID; placeholders {0}, {1} and
		// {2} receive coins, shields and revives in that order.
		return string.Format(Singleton<LanguageManager>.Instance.GetLanguageText("Combination pack starter description"), new object []{ _combinationPackValues.coins, _combinationPackValues.shields, _combinationPackValues.revives });
	}
	
	public string GetSubtitle()
	{
		return Singleton<LanguageManager>.Instance.GetLanguageText("Combination pack starter short description");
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
		_combinationPackValues.RewardPack();
		Singleton<AnalyticsManager>.Instance.LogEvent("Purchase", "IAP", _id, 1L);
	}
}
