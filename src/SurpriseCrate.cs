/// <summary>
/// A Consumable that is opened the moment it is bought instead of being stocked. Buy charges the
/// price, adds and then removes one crate under the SURPRISE_CRATE key, fills the reveal popup and
/// opens it, and then logs a purchase. The subtitle is the fixed "Random reward" text rather than
/// the owned count.
/// </summary>
public class SurpriseCrate : Consumable
{
	public SurpriseCrate(string idIn, string iconPathIn, string titleLanguageTextIDIn, string descriptionLanguageTextIDIn, int priceIn) : base(idIn, iconPathIn, titleLanguageTextIDIn, descriptionLanguageTextIDIn, priceIn)
	{
	}

	public override string GetSubtitle()
	{
		return Singleton<LanguageManager>.Instance.GetLanguageText("Random reward");
	}
	
	public override void Buy()
	{
		InfiniteRunner.Game.DataManager.instance.AdjustTotalCoins(-GetPrice(), true);
		InfiniteRunner.Game.DataManager.instance.AddToConsumableAmount(1, SURPRISE_CRATE, true);
		// The +1 and -1 calls net to zero; they differ only in their final flag.
		InfiniteRunner.Game.DataManager.instance.AddToConsumableAmount(-1, SURPRISE_CRATE, false);
		// The "as" cast yields null if the popup instance is another type, and the next line would
		// then throw.
		SurpriseRevealPopup surpriseRevealPopup = Singleton<PopupsManager>.Instance.GetPopupInstance("SurpriseRevealPopup") as SurpriseRevealPopup;
		surpriseRevealPopup.SetSurpriseRevealPopupContent();
		surpriseRevealPopup.Open(false);
		Singleton<AnalyticsManager>.Instance.LogEvent("Purchase", "GoldShop", _id, 1L);
	}
}
