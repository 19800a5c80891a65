/*
 * A buyable scooter carrying a powerup type, with its bought and selected state kept in
 * PlayerPrefs under its id as one of three codes. Buy spends coins and selects. Select stores the
 * selected code and calls the character manager directly instead of raising an event.
 */
using InfiniteRunner.Game;
using UnityEngine;

public class Scooter : Buyable
{
	public const string SCOOTER_HERO_A = "SCOOTER_HERO_A";
	public const string SCOOTER_HERO_B = "SCOOTER_HERO_B";
	public const string SCOOTER_HERO_C = "SCOOTER_HERO_C";
	public const string SCOOTER_HERO_D = "SCOOTER_HERO_D";
	
	/// <summary>
	/// These are the same codes as Outfit: 0 not bought (also the default for a missing key), 1
	/// bought, 2 bought and selected.
	/// </summary>
	private const int _BUYABLE_CODE = 0;
	private const int _BOUGHT_CODE = 1;
	private const int _BOUGHT_AND_SELECTED_CODE = 2;

	private int _price;
	private bool _priceInPrimaryCoins;
	private string _texturePath;

	private bool _bought;
	private bool _selected;
	private PowerupTypes _powerupType;

	public Scooter(string idIn, string iconPathIn, string titleLanguageTextIDIn, string descriptionLanguageTextIDIn, int priceIn, bool priceInPrimaryCoinsIn, string texturePathIn, PowerupTypes powerupTypeIn) : base(idIn, iconPathIn, titleLanguageTextIDIn, descriptionLanguageTextIDIn)
	{
		_price = priceIn;
		_priceInPrimaryCoins = priceInPrimaryCoinsIn;
		_texturePath = texturePathIn;
		_powerupType = powerupTypeIn;

		// Any nonzero code means bought; only 2 means selected.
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
		// code 2, which also records the purchase.
		DataManager.instance.AdjustTotalCoins(-GetPrice(), _priceInPrimaryCoins);
		_bought = true;
		Select();

		Singleton<CharacterManager>.Instance.DispatchScooterBought();
		Singleton<AnalyticsManager>.Instance.LogEvent("Purchase", "Scooter", _id, 1);
	}
	
	public void Select()
	{
		PlayerPrefs.SetInt(_id, _BOUGHT_AND_SELECTED_CODE);
		PlayerPrefs.Save();
		
		_selected = true;

		Singleton<CharacterManager>.Instance.ChangeSelectedScooter(this);
	}
	
	/// <summary>
	/// Rewrites only the stored code and the flag, and notifies nobody.
	/// </summary>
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

	public string texturePath
    {
        get { return _texturePath; }
    }

	public bool bought
    {
        get { return _bought; }
    }

	public bool selected
    {
        get { return _selected; }
    }
	
	public PowerupTypes powerupType
	{
		get { return _powerupType; }
	}
}
