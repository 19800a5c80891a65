/*
 * A shop entry base that stores an ID, an icon path and two language text IDs. Title and
 * description are looked up through the LanguageManager singleton on each call rather than stored
 * as text. Price, price text and the market purchase hook are virtual defaults (0, empty, nothing)
 * that subclasses replace.
 */
using Soomla.Store;
using UnityEngine;

public class Buyable
{
	protected string _id;
	protected string _iconPath;
	protected string _titleLanguageTextID;
	protected string _descriptionLanguageTextID;

	public string iconPath
	{
		get
		{
			return _iconPath;
		}
	}

	public string itemId
	{
		get
		{
			return _id;
		}
	}

	public Buyable(string idIn, string iconPathIn, string titleLanguageTextIDIn, string descriptionLanguageTextIDIn)
	{
		_id = idIn;
		_iconPath = iconPathIn;
		_titleLanguageTextID = titleLanguageTextIDIn;
		_descriptionLanguageTextID = descriptionLanguageTextIDIn;
	}
	
	public string GetTitle()
	{
		return Singleton<LanguageManager>.Instance.GetLanguageText(_titleLanguageTextID);
	}
	
	public string GetID()
	{
		return _id;
	}
	
	/// <summary>
	/// Zero and the empty string are the defaults for entries that have no coin price.
	/// </summary>
	public virtual int GetPrice()
	{
		return 0;
	}
	
	public virtual string GetPriceText()
	{
		return string.Empty;
	}
	
	public virtual string GetDescription()
	{
		return Singleton<LanguageManager>.Instance.GetLanguageText(_descriptionLanguageTextID);
	}
	
	public virtual void OnMarketPurchase()
	{
	}
}
