/// <summary>
/// A coin-priced item whose owned count is kept in DataManager under the item's ID. availableAmount
/// and the subtitle read that count on every call instead of caching it. Buy deducts the fixed
/// price, adds one to the count and logs a GoldShop purchase. SURPRISE_CRATE is the count key that
/// SurpriseCrate writes to.
/// </summary>
public class Consumable : Buyable
{
	public const string SHIELD = "Shield";
	
	public const string HEADSTART = "Headstart";
	
	public const string SCORE_TRIPLER = "ScoreTripler";

	public const string SURPRISE_CRATE = "Surprise crate";

	int _price;
	
	public int availableAmount
	{
		get
		{
			return InfiniteRunner.Game.DataManager.instance.GetConsumableAmount(_id);
		}
	}
	
	public Consumable(string idIn, string iconPathIn, string titleLanguageTextIDIn, string descriptionLanguageTextIDIn, int priceIn) : base(idIn, iconPathIn, titleLanguageTextIDIn, descriptionLanguageTextIDIn)
	{
		_price = priceIn;
	}
	
	public override int GetPrice()
	{
		return _price;
	}
	
	public override string GetPriceText()
	{
		return _price.ToString();
	}
	
	public virtual string GetSubtitle()
	{
		// The current count fills {0} of the "Available amount" text.
		return string.Format(Singleton<LanguageManager>.Instance.GetLanguageText("Available amount"), InfiniteRunner.Game.DataManager.instance.GetConsumableAmount(_id));
	}
	
	public virtual void Buy()
	{
		// The price is deducted without a balance check, so callers are expected to confirm the
		// player can afford GetPrice() first.
		InfiniteRunner.Game.DataManager.instance.AdjustTotalCoins(-GetPrice(), true);
		InfiniteRunner.Game.DataManager.instance.AddToConsumableAmount(1, _id, true);
		Singleton<AnalyticsManager>.Instance.LogEvent("Purchase", "GoldShop", _id, 1L);
	}
}
