/*
 * Revive shop opened from the revive popup. During child setup it builds one shop item per revive
 * pack, sorted by quantity, and asks each item for its market price. While enabled, it listens to
 * the Soomla store for price refreshes and purchases and keeps the in-app billing service running.
 * A purchase updates the matching item, re-enables interaction, rewrites the message and hands the
 * purchase to ShopManager. Closing by cancel or back refreshes the revive popup that opened the
 * shop and stops the billing service.
 */
using Soomla.Store;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ReviveShopPopUp : Popup
{
	// ************************************************************ Properties ************************************************************
	//
	// Protected & Private
	// 
	private Transform _shopPanel;
	private List<RevivesPackShopItem> _revivesPacksShopItems;
	private ShopItem _selectedShopItem;

	private Text _messageText;
	private Text _headerText;
	private Text _cancelText;
	private bool soomlaInitFinished;

	RevivePopup _revivePopup;

	// 
	// Private
	// 
	private Dictionary<string, ShopItem> _marketItems;
	private Color _numberColor;
	

	// ************************************************************ Methods ************************************************************
	//
	// Init
	// 
	protected override void _InitChildReferences()
	{
		base._InitChildReferences();

		_shopPanel = transform.Find("ContentPanel/ShopItems");
		
		_messageText = transform.Find("ContentPanel/MessageText").GetComponent<Text>();
		_headerText = transform.Find("HeaderPanel/HeaderText").GetComponent<Text>();
		_cancelText = transform.Find("ContentPanel/CancelButton/Text").GetComponent<Text>();

		_numberColor = new UnityEngine.Color32(254, 206, 0, 255);

		CreateRevivePacks();
		// The items argument is ignored, so passing null simply makes every item request its price
		// right after creation.
		onMarketItemsRefreshFinished(null);
	}

	// 
	// MonoBehaviour
	// 
	private void OnEnable()
	{
		StoreEvents.OnMarketPurchase += onMarketPurchase;
		StoreEvents.OnMarketItemsRefreshFinished += onMarketItemsRefreshFinished;

		SoomlaStore.StartIabServiceInBg(); // restart the background service
		// The refresh raises OnMarketItemsRefreshFinished, subscribed just above, which re-reads
		// prices for all pack items.
		SoomlaStore.RefreshMarketItemsDetails(); // verify the prices of the items
	}

	private void OnDisable()
	{
		StoreEvents.OnMarketPurchase -= onMarketPurchase;
		StoreEvents.OnMarketItemsRefreshFinished -= onMarketItemsRefreshFinished;

		SoomlaStore.StopIabServiceInBg();
	}

	public virtual void SetReviveShopPopupContent(RevivePopup revPop)
	{
		int reviveCost = InfiniteRunner.Game.DataManager.instance.GetReviveCost();
		// This is the same coin total the revive popup shows: banked coins plus coins from the
		// current level.
		int coins = InfiniteRunner.Game.DataManager.instance.GetTotalCoins(false) + InfiniteRunner.Game.DataManager.instance.GetLevelCoins(false);

		_revivePopup = revPop;

		_headerText.text = LanguageManager.Instance.GetLanguageText("Shop");

		string revivesLabel = LanguageManager.Instance.GetLanguageText((reviveCost == 1) ? "Revive" : "Revives");
		string message = string.Format(LanguageManager.Instance.GetLanguageText("Revive popup message"), ColorText(reviveCost.ToString(), _numberColor),
																												revivesLabel, ColorText(coins.ToString(), _numberColor));

		_messageText.text = message;
		_cancelText.text = LanguageManager.Instance.GetLanguageText("Contest completion submit failure cancel").ToUpper();
	}

	private string ColorText(string text, UnityEngine.Color32 color)
	{
		return "<color=#" + color.r.ToString("X2") + color.g.ToString("X2") + color.b.ToString("X2") + ">" + text + "</color>";
	}

	private void CreateRevivePacks()
	{
		// Sorts ShopManager's shared list in place by ascending quantity. Packs of 10, 1 and 5 are
		// laid out as 1, 5, 10, and the list keeps that order for every other user.
		ShopManager.Instance.revivesPacks.Sort((RevivesPack a, RevivesPack b) =>
		{
			return a.quantity.CompareTo(b.quantity);
		});

		_marketItems = new Dictionary<string, ShopItem>();
		_revivesPacksShopItems = new List<RevivesPackShopItem>();
		foreach (RevivesPack revivePack in ShopManager.Instance.revivesPacks)
		{
			RevivesPackShopItem revivesPackShopItem = Singleton<ResourcesManager>.Instance.GetResourceInstance("UI/Views/Shop/RevivesPackShopItem").GetComponent<RevivesPackShopItem>();
			revivesPackShopItem.Init(revivePack);
			revivesPackShopItem.transform.SetParent(_shopPanel, false);
			revivesPackShopItem.Show();


			revivesPackShopItem.OnSelected += _HandleShopItemSelected;
			_revivesPacksShopItems.Add(revivesPackShopItem);
			// Keyed by store item id for purchase lookups; Dictionary.Add throws if two packs
			// share an id.
			_marketItems.Add(revivePack.itemId, revivesPackShopItem);
		}
	}

	private void onMarketItemsRefreshFinished(List<MarketItem> items)
	{
		foreach (RevivesPackShopItem revivesPackShopItem in _revivesPacksShopItems)
		{
			revivesPackShopItem.GetMartketPrice();
		}
	}

	private void onMarketPurchase(PurchasableVirtualItem pvi, string payload,
							  Dictionary<string, string> extra)
	{
		// Expects the purchased item id to be one of the revive packs registered in
		// CreateRevivePacks; any other id makes the indexer throw.
		_marketItems[pvi.ItemId].OnMarketPurchase();
		Singleton<ViewsManager>.Instance.EnableInteraction();
		SetReviveShopPopupContent(_revivePopup);
		ShopManager.Instance.OnMarketPurchase(pvi, payload, extra);
	}

	// 
	// Animation
	// 
	protected override void _HandleOpenAnimationCompleted()
	{
		SoomlaStore.StartIabServiceInBg();

		base._HandleOpenAnimationCompleted();
	}

	// 
	// General
	// 
	public override void GoBack()
	{
		CloseSelf();
		base.GoBack();
	}

	private void _HandleShopItemSelected(ShopItem shopItem)
	{
		// Works as an accordion. Tapping the expanded item collapses it, and tapping another
		// collapses the old one and expands the new, so at most one item is expanded.
		if (_selectedShopItem == shopItem)
		{
			_selectedShopItem.Collapse();
			_selectedShopItem = null;
		}
		else
		{
			if (_selectedShopItem != null)
			{
				_selectedShopItem.Collapse();
			}

			_selectedShopItem = shopItem;
			_selectedShopItem.Expand();
		}
	}

	public void HandleCancelButtonClicked()
	{
		CloseSelf();
	}

	private void CloseSelf()
	{
		// Null when the shop was opened without SetReviveShopPopupContent. Otherwise the revive
		// popup rebuilds its buttons from the updated revive state.
		if(_revivePopup != null)
			{
				_revivePopup.SetRevivePopupContent();
			}


		SoomlaStore.StopIabServiceInBg();
		
		Close();
	}
}
