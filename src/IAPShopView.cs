/*
 * Builds and runs the in-app purchase shop screen. Shop rows are created once from the goods,
 * combination, coins and revives pack lists in ShopManager, but only after the Soomla store has
 * finished initializing. Creation happens in _Init, on a later Show, or after a coroutine waits
 * for the store. While the view is enabled it listens to two store events. A market-items refresh
 * makes every row re-read its price. A purchase is routed by item id to the matching row and then
 * forwarded to ShopManager. Show starts the background billing service and Hide stops it, and at
 * most one row is expanded at a time.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using InfiniteRunner.Game;
using Soomla.Store;

public class IAPShopView : View
{
    private delegate void IAPEvent();
    private event IAPEvent OnRestoreTransactionsFinished;
    private event IAPEvent OnPurchaseSuccess;

    private ScrollRect _scrollRect;
    private CurrentResourcesItem _currentResourcesItem;
    private List<GoodsShopItem> _goodsShopItems;
    private List<CombinationPackShopItem> _combinationPacksShopItems;
    private List<CoinsPackShopItem> _coinsPacksShopItems;
    private List<RevivesPackShopItem> _revivesPacksShopItems;
    private Dictionary<string, ShopItem> _marketItems;
    private ShopItem _selectedShopItem;
    
    protected override void _Init()
    {
        base._Init();
        _scrollRect = transform.Find("CenterPanel").GetComponent<ScrollRect>();
        _currentResourcesItem = transform.Find("TopPanel/CurrentResourcesItem").GetComponent<CurrentResourcesItem>();
        _currentResourcesItem.Init(false);

        // If the store is not ready yet, the rows stay uncreated, and Show builds them later when
        // it finds _goodsShopItems still null.
        if (Singleton<ShopManager>.Instance.SoomlaInitFinished)
        {
            CreateAllShopItems();
        }
    }
    
    void OnEnable()
    {
        // Store callbacks are wired only while the GameObject is active, and OnDisable removes
        // exactly these two handlers.
        StoreEvents.OnMarketPurchase += onMarketPurchase;
        StoreEvents.OnMarketItemsRefreshFinished += onMarketItemsRefreshFinished;
    }

	void OnDisable()
	{
        StoreEvents.OnMarketPurchase -= onMarketPurchase;
        StoreEvents.OnMarketItemsRefreshFinished -= onMarketItemsRefreshFinished;
	}

    // Defer creating the shop items until we've successfully initialized the Soomla store.
    private void CreateAllShopItems()
    {
        Transform goodsContainer = _scrollRect.transform.Find("ScrollContent/GoodsPanel");
        Transform coinPacksContainer = _scrollRect.transform.Find("ScrollContent/CoinsPacksPanel");
        Transform revivePacksContainer = _scrollRect.transform.Find("ScrollContent/RevivesPacksPanel");
        
        // Sorts ShopManager's shared lists in place by ascending quantity, so rows appear smallest
        // first. For example, packs of 500, 100 and 1000 become 100, 500, 1000.
        Singleton<ShopManager>.Instance.coinsPacks.Sort(delegate(CoinsPack a, CoinsPack b) { return a.quantity.CompareTo(b.quantity); });
        Singleton<ShopManager>.Instance.revivesPacks.Sort(delegate(RevivesPack a, RevivesPack b) { return a.quantity.CompareTo(b.quantity); });

        // Keys are item ids across all four pack kinds. Dictionary.Add throws on a repeated key,
        // so every itemId must be unique across them.
        _marketItems = new Dictionary<string, ShopItem>();

        _goodsShopItems = new List<GoodsShopItem>();
        foreach(GoodsPack goodsPack in Singleton<ShopManager>.Instance.goodsPacks)
        {
            GoodsShopItem goodsShopItem = Singleton<ResourcesManager>.Instance.GetResourceInstance("UI/Views/Shop/GoodsShopItem").GetComponent<GoodsShopItem>();
            goodsShopItem.Init(goodsPack);
            goodsShopItem.transform.SetParent(goodsContainer, false);
            goodsShopItem.OnSelected += _HandleShopItemSelected;
            _goodsShopItems.Add(goodsShopItem);
            _marketItems.Add(goodsPack.itemId, goodsShopItem);
        }

        _combinationPacksShopItems = new List<CombinationPackShopItem>();
        foreach(CombinationPack combinationPack in Singleton<ShopManager>.Instance.combinationPacks)
        {
            CombinationPackShopItem combinationPackShopItem = Singleton<ResourcesManager>.Instance.GetResourceInstance("UI/Views/Shop/CombinationPackShopItem").GetComponent<CombinationPackShopItem>();
            combinationPackShopItem.Init(combinationPack);
            // Combination packs go into the same container as goods and are appended after all
            // goods rows.
            combinationPackShopItem.transform.SetParent(goodsContainer, false);
            combinationPackShopItem.OnSelected += _HandleShopItemSelected;
            _combinationPacksShopItems.Add(combinationPackShopItem);
            _marketItems.Add(combinationPack.itemId, combinationPackShopItem);
        }

        _coinsPacksShopItems = new List<CoinsPackShopItem>();
        foreach(CoinsPack coinsPack in Singleton<ShopManager>.Instance.coinsPacks)
        {
            CoinsPackShopItem coinsPackShopItem = Singleton<ResourcesManager>.Instance.GetResourceInstance("UI/Views/Shop/CoinsPackShopItem").GetComponent<CoinsPackShopItem>();
            coinsPackShopItem.Init(coinsPack);
            coinsPackShopItem.transform.SetParent(coinPacksContainer, false);
            coinsPackShopItem.OnSelected += _HandleShopItemSelected;
            _coinsPacksShopItems.Add(coinsPackShopItem);
            _marketItems.Add(coinsPack.itemId, coinsPackShopItem);
        }

        _revivesPacksShopItems = new List<RevivesPackShopItem>();
        foreach(RevivesPack revivesPack in Singleton<ShopManager>.Instance.revivesPacks)
        {
            RevivesPackShopItem revivesPackShopItem = Singleton<ResourcesManager>.Instance.GetResourceInstance("UI/Views/Shop/RevivesPackShopItem").GetComponent<RevivesPackShopItem>();
            revivesPackShopItem.Init(revivesPack);
            revivesPackShopItem.transform.SetParent(revivePacksContainer, false);
            revivesPackShopItem.OnSelected += _HandleShopItemSelected;
            _revivesPacksShopItems.Add(revivesPackShopItem);
            _marketItems.Add(revivesPack.itemId, revivesPackShopItem);
        }
    }

    /// <summary>
    /// The items argument is not read. Each row asks its own pack for the refreshed price instead.
    /// </summary>
    private void onMarketItemsRefreshFinished(List<MarketItem> items) {
        foreach (GoodsShopItem goodShopItem in _goodsShopItems)
        {
            goodShopItem.GetMartketPrice();
        }
        
        foreach (CombinationPackShopItem combinationPackShopItem in _combinationPacksShopItems)
        {
            combinationPackShopItem.GetMartketPrice();
        }
        
        foreach (CoinsPackShopItem coinsPackShopItem in _coinsPacksShopItems)
        {
            coinsPackShopItem.GetMartketPrice();
        }
        
        foreach (RevivesPackShopItem revivesPackShopItem in _revivesPacksShopItems)
        {
            revivesPackShopItem.GetMartketPrice();
        }
    }

    public override void Show()
    {
        base.Show();

        // Coroutines cannot start on an inactive GameObject, so the view is activated first. The
        // coroutine is started by name so that Hide can stop it by the same name.
        if (!Singleton<ShopManager>.Instance.SoomlaInitFinished)
        {
            gameObject.SetActive(true);
            StartCoroutine("_ShowWhenStoreReady");
            return;
        }
        // Covers the case where _Init ran before the store was ready and so created no rows.
        if (_goodsShopItems == null)
            CreateAllShopItems();

        // Prices arrive later through onMarketItemsRefreshFinished. Until then a row whose price
        // text is empty keeps its loading indicator visible.
        SoomlaStore.RefreshMarketItemsDetails();

        gameObject.SetActive(true);
        _currentResourcesItem.Show();

        foreach(GoodsShopItem goodShopItem in _goodsShopItems)
        	goodShopItem.Show();

		foreach(CombinationPackShopItem combinationPackShopItem in _combinationPacksShopItems)
        	combinationPackShopItem.Show();

		foreach(CoinsPackShopItem coinsPackShopItem in _coinsPacksShopItems)
        	coinsPackShopItem.Show();

		foreach(RevivesPackShopItem revivesPackShopItem in _revivesPacksShopItems)
        	revivesPackShopItem.Show();

        SoomlaStore.StartIabServiceInBg();

        // Interaction is re-enabled only after every row has been filled.
        Singleton<ViewsManager>.Instance.EnableInteraction();
    }

    /// <summary>
    /// Polls once per frame, then reruns Show, which now passes the readiness check. base.Show does
    /// not rerun _Init because the initialized flag is already set.
    /// </summary>
    private IEnumerator _ShowWhenStoreReady()
    {
        while (!Singleton<ShopManager>.Instance.SoomlaInitFinished)
            yield return null;
        Show();
    }

    public override void Hide()
    {
        base.Hide();
        // Cancels a pending deferred Show so it cannot reactivate the view after it has been
        // hidden.
        StopCoroutine("_ShowWhenStoreReady");
        _currentResourcesItem.Hide();
        // If the rows were never created there is nothing more to reset, and the billing service
        // stop below is skipped.
        if (_goodsShopItems == null)
            return;

        foreach(GoodsShopItem goodShopItem in _goodsShopItems)
          goodShopItem.Hide();

          foreach(CoinsPackShopItem coinsPackShopItem in _coinsPacksShopItems)
          coinsPackShopItem.Hide();

          foreach(RevivesPackShopItem revivesPackShopItem in _revivesPacksShopItems)
          revivesPackShopItem.Hide();

		_selectedShopItem = null;
        // A ScrollRect vertical position of 1 is the top, so the next Show starts scrolled to the
        // first row.
        _scrollRect.verticalNormalizedPosition = 1f;
        OnRestoreTransactionsFinished = null;

        SoomlaStore.StopIabServiceInBg();
    }

    public override void GoBack()
    {
        Singleton<ViewsManager>.Instance.ShowView(MAIN_MENU_VIEW);
    }

	public void HandleMainMenuButtonClicked()
	{
		Singleton<ViewsManager>.Instance.ShowView(MAIN_MENU_VIEW);
	}

    public void HandleGoldShopButtonClicked()
    {
    	Singleton<ViewsManager>.Instance.ShowView(GOLD_SHOP_VIEW);
    }

    public void HandleRestoreButtonClicked()
    {
        Singleton<ShopManager>.Instance.RestorePurchase();
    }

	/// <summary>
	/// Toggles single selection. Tapping A expands A. Tapping B then collapses A and expands B.
	/// Tapping B again collapses it and leaves nothing selected.
	/// </summary>
	private void _HandleShopItemSelected(ShopItem shopItem)
	{
		if(_selectedShopItem == shopItem)
		{
			_selectedShopItem.Collapse();
			_selectedShopItem = null;
		}
		else
		{
			if(_selectedShopItem != null)
				_selectedShopItem.Collapse();
			_selectedShopItem = shopItem;
			_selectedShopItem.Expand();
		}
	}

    private void onMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra) {
        // The indexer throws if the purchased id was not registered in CreateAllShopItems. The row
        // updates before interaction returns and before ShopManager handles the purchase.
        _marketItems[pvi.ItemId].OnMarketPurchase();
        Singleton<ViewsManager>.Instance.EnableInteraction();
        Singleton<ShopManager>.Instance.OnMarketPurchase(pvi, payload, extra);
    }
}
