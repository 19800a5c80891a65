/*
 * A power-up upgrade priced in coins, where the price depends on the power-up's current level in
 * PowerupsManager. The level indexes the price list, and a level at or past the end of the list
 * gives -1.
 */
using System.Collections.Generic;

public class Upgradable : Buyable
{
	public const string COIN_MAGNET = "Coin magnet";
	
	public const string SCORE_DOUBLER = "Score doubler";
	
	public const string BOOST = "Boost";

	public const string SHIELD_UPGRADABLE = "Shield upgradable";
	
	List<int> _priceLevels;

	PowerupTypes _powerupType;
	
	public PowerupTypes powerupType
	{
		get
		{
			return _powerupType;
		}
	}
	
	public Upgradable(string idIn, string iconPathIn, string titleLanguageTextIDIn, string descriptionLanguageTextIDIn, PowerupTypes powerupTypeIn, List<int> priceLevelsIn) : base(idIn, iconPathIn, titleLanguageTextIDIn, descriptionLanguageTextIDIn)
	{
		_powerupType = powerupTypeIn;
		_priceLevels = priceLevelsIn;
	}

	public override int GetPrice()
	{
		int res = -1;
		int level = Singleton<PowerupsManager>.Instance.GetPowerupLevel(_powerupType);
		// With price levels [100, 250, 500], level 0 costs 100, level 2 costs 500, and level 3
		// falls through to -1.
		if (level < _priceLevels.Count)
		{
			res = _priceLevels[level];
		}
		return res;
	}
	
	public override string GetPriceText()
	{
		// At the final level this text reads "-1".
		return GetPrice().ToString();
	}
	
	public void Upgrade()
	{
		// The charge must come before UpgradePowerup; in the reverse order, GetPrice would read
		// the next level's price. The analytics call runs after the upgrade, so its label carries
		// the new level.
		InfiniteRunner.Game.DataManager.instance.AdjustTotalCoins(-GetPrice(), true);
		Singleton<PowerupsManager>.Instance.UpgradePowerup(_powerupType);
		Singleton<AnalyticsManager>.Instance.LogEvent("Purchase", "GoldShop", _id + "_level_" + Singleton<PowerupsManager>.Instance.GetPowerupLevel(_powerupType), 1L);
	}
}
