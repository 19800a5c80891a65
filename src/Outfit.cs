/*
 * A buyable outfit whose bought and selected state persists in PlayerPrefs under its id as one of
 * three codes. Buy spends coins and then selects. Select stores the selected code and raises
 * OnOutfitSelected, which Character handles by deselecting the previous outfit. Deselect only
 * rewrites the stored code and raises no event.
 */
using InfiniteRunner.Game;
using UnityEngine;

public class Outfit : Buyable
{
	/// <summary>
	/// These are id strings for outfits; an outfit's id is also its PlayerPrefs key.
	/// </summary>
	public const string MESSI_OUTFIT_SCOOTER = "Messi Outift Scooter";
	public const string MESSI_OUTFIT_MESSI = "Messi Outfit Messi";
	public const string MESSI_OUTFIT_3 = "Messi Outfit 3";
	public const string MESSI_OUTFIT_4 = "Messi Outfit 4";
	public const string MESSI_OUTFIT_5 = "Messi Outfit 5";

	public const string BOSS_1_OUTFIT_1 = "Boss_1 Outfit_1";
	public const string BOSS_1_OUTFIT_2 = "Boss_1 Outfit_2";
	public const string BOSS_1_OUTFIT_3 = "Boss_1 Outfit_3";

	public const string BOSS_2_OUTFIT_1 = "Boss_2 Outfit_1";
	public const string BOSS_2_OUTFIT_2 = "Boss_2 Outfit_2";
	public const string BOSS_2_OUTFIT_3 = "Boss_2 Outfit_3";
	
	public const string BOSS_3_OUTFIT_1 = "Boss_3 Outfit_1";
	public const string BOSS_3_OUTFIT_2 = "Boss_3 Outfit_2";
	public const string BOSS_3_OUTFIT_3 = "Boss_3 Outfit_3";

	public delegate void OutfitEvent(Outfit outfit);
	public event OutfitEvent OnOutfitSelected;

	/// <summary>
	/// Each id stores one of these: 0 not bought, 1 bought, 2 bought and selected. A missing key
	/// reads as 0.
	/// </summary>
	private const int _BUYABLE_CODE = 0;
	private const int _BOUGHT_CODE = 1;
	private const int _BOUGHT_AND_SELECTED_CODE = 2;

	private int _price;
	private bool _priceInPrimaryCoins;
	private string _modelPath;
	private bool _bought;
	private bool _selected;

	public Outfit(string idIn, string iconPathIn, string titleLanguageTextIDIn, string descriptionLanguageTextIDIn, int priceIn, bool priceInPrimaryCoinsIn, string modelPathIn) : base(idIn, iconPathIn, titleLanguageTextIDIn, descriptionLanguageTextIDIn)
	{
		_price = priceIn;
		_priceInPrimaryCoins = priceInPrimaryCoinsIn;
		_modelPath = modelPathIn;

		// For example, a stored 2 gives bought and selected, and a stored 1 gives bought only. Any
		// other nonzero value counts as bought but not selected.
		int code = PlayerPrefs.GetInt(_id, _BUYABLE_CODE);
		_bought = code == _BUYABLE_CODE ? false : true;
		_selected = code == _BOUGHT_AND_SELECTED_CODE ? true : false;
	}

	public override string GetDescription()
	{
		return string.Empty;
	}

	public override int GetPrice()
	{
		return _price;
	}
	
	public override string GetPriceText()
	{
		return _price.ToString();
	}

	public void Buy()
	{
		// Deducts the price from the coin total chosen by _priceInPrimaryCoins. Select then saves
		// code 2, which also persists the purchase.
		DataManager.instance.AdjustTotalCoins(-GetPrice(), _priceInPrimaryCoins);
		_bought = true;
		Select();

		Singleton<CharacterManager>.Instance.DispatchOutfitBought();
		Singleton<AnalyticsManager>.Instance.LogEvent("Purchase", "Outfit", _id, 1);
	}
	
	public void Select()
	{
		PlayerPrefs.SetInt(_id, _BOUGHT_AND_SELECTED_CODE);
		PlayerPrefs.Save();
		
		_selected = true;

		// This is skipped when no handler is subscribed, as for an outfit never passed to a
		// Character.
		if (OnOutfitSelected != null)
		{
			OnOutfitSelected(this);
		}
	}
	
	public void Deselect()
	{
		PlayerPrefs.SetInt(_id, _BOUGHT_CODE);
		PlayerPrefs.Save();
		
		_selected = false;
	}

	public int availableAmount
	{
		get { return DataManager.instance.GetConsumableAmount(_id); }
	}
	
	public bool priceInPrimaryCoins
    {
        get { return _priceInPrimaryCoins; }
    }

	public string modelPath
    {
        get { return _modelPath; }
    }

	public bool bought
    {
        get { return _bought; }
    }

	public bool selected
    {
        get { return _selected; }
    }
}
