/*
 * Wraps the Soomla store: Init starts store setup once, and the store's initialized event fills
 * local lists by sorting currency packs by their payout currency and wrapping each virtual good.
 * Purchase and restore flows arm one-shot callbacks that show a localized alert and are cleared
 * after firing, on cancel or on any store error. View interaction is locked while a purchase or
 * late restore runs and unlocked on cancel, error or the end of a late restore. Other code adds
 * consumables, upgradables and mission skips through the Register methods and reads every list
 * through properties.
 */
using System;
using System.Collections.Generic;
using Soomla.Store;
using InfiniteRunner.Game;

public class ShopManager : Singleton<ShopManager>
{
    /// <summary>
    /// One-shot callback lists; each is set to null after use so a later purchase or restore
    /// doesn't rerun old handlers.
    /// </summary>
    private delegate void IAPEvent();

    private event IAPEvent OnRestoreTransactionsFinished;
    private event IAPEvent OnPurchaseSuccess;

    private List<Consumable> _consumables;
    private List<Upgradable> _upgradables;

    private List<SkipMission> _skipMissions;

    private List<CoinsPack> _coinsPacks;
    private List<RevivesPack> _revivesPacks;
    private List<GoodsPack> _goodsPacks;
    private List<CombinationPack> _combinationPacks;

    /// <summary>
    /// Set at the end of SoomlaInit; Init skips store setup once it is true.
    /// </summary>
    private bool soomlaInitFinished;
    
    public override void Init()
    {
        _consumables = new List<Consumable>();
        _upgradables = new List<Upgradable>();

        _skipMissions = new List<SkipMission>();

        _coinsPacks = new List<CoinsPack>();
        _revivesPacks = new List<RevivesPack>();
        _goodsPacks = new List<GoodsPack>();
        _combinationPacks = new List<CombinationPack>();

        // Store setup finishes asynchronously; the pack lists stay empty until SoomlaInit runs
        // from the initialized event.
        if (!soomlaInitFinished)
        {
            StoreEvents.OnSoomlaStoreInitialized += SoomlaInit;
            SoomlaStore.Initialize(new IAPAssets());
        }
    }

    private void SoomlaInit()
    {
        StoreEvents.OnMarketPurchaseStarted += onMarketPurchaseStarted;
        StoreEvents.OnMarketPurchaseCancelled += onMarketPurchaseCancelled;
        StoreEvents.OnRestoreTransactionsStarted += onRestoreTransactionsStarted;
        StoreEvents.OnRestoreTransactionsFinished += onRestoreTransactionsFinished;
        StoreEvents.OnUnexpectedStoreError += onUnexpectedStoreError;

        // Example: a pack paying coins becomes a CoinsPack, one paying revives a RevivesPack, and
        // one paying any other currency a CombinationPack.
        foreach (VirtualCurrencyPack currencyPack in StoreInfo.CurrencyPacks)
        {
            if (currencyPack.CurrencyItemId == IAPAssets.COIN_CURRENCY.ItemId)
            {
                RegisterCoinsPack(new CoinsPack(currencyPack), currencyPack.ItemId);
            }
            else if (currencyPack.CurrencyItemId == IAPAssets.REVIVE_CURRENCY.ItemId)
            {
                RegisterRevivesPack(new RevivesPack(currencyPack), currencyPack.ItemId);
            }
            else
            {
                RegisterCombinationPack(new CombinationPack(currencyPack), currencyPack.ItemId);
            }
        }

        foreach (VirtualGood virtualGood in StoreInfo.Goods)
        {
            RegisterGoodsPack(new GoodsPack(virtualGood), virtualGood.ItemId);
        }

        soomlaInitFinished = true;
    }

    #region registration

    /// <summary>
    /// Registration appends without checking for duplicates.
    /// </summary>
    public void RegisterConsumable(Consumable consumable)
    {
        _consumables.Add(consumable);
    }

    public void RegisterUpgradable(Upgradable upgradable)
    {
        _upgradables.Add(upgradable);
    }

    public void RegisterSkipMission(SkipMission skipMission)
    {
        _skipMissions.Add(skipMission);
    }

    public void RegisterCoinsPack(CoinsPack coinsPack, string itemId)
    {
        _coinsPacks.Add(coinsPack);
    }

    public void RegisterRevivesPack(RevivesPack revivesPack, string itemId)
    {
        _revivesPacks.Add(revivesPack);
    }

    public void RegisterCombinationPack(CombinationPack combinationPack, string itemId)
    {
        _combinationPacks.Add(combinationPack);
    }

    public void RegisterGoodsPack(GoodsPack goodsPack, string itemId)
    {
        _goodsPacks.Add(goodsPack);
    }

    #endregion

    #region in app purchases

    public void ShowPurchaseSuccess()
    {
        string title = Singleton<LanguageManager>.Instance.GetLanguageText("IAP succes popup title");
        string message = Singleton<LanguageManager>.Instance.GetLanguageText("IAP succes popup message");
        string okButton = Singleton<LanguageManager>.Instance.GetLanguageText("OK");

        AlertPopup alertPopup = Singleton<PopupsManager>.Instance.GetPopupInstance("AlertPopup") as AlertPopup;
        alertPopup.SetAlertPopupContent(title, message, okButton);
        alertPopup.Open(false);

        AudioManager.instance.PlaySoundEffect(SoundEffects.BuyItem);
    }

    /// <summary>
    /// Records a completed market purchase for analytics, then runs and clears the pending success
    /// callbacks.
    /// </summary>
    public void OnMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra)
    {
        // Exact type match: a subclass of either type leaves payoutItemID empty.
        Type type = pvi.GetType();
        string payoutItemID = string.Empty;
        
        if (type == typeof(VirtualCurrencyPack))
        {
            payoutItemID = ((VirtualCurrencyPack)pvi).CurrencyItemId;
        }
        else if (type == typeof(VirtualGood))
        {
            payoutItemID = "VirtualGood";
        }

        string originalJson = null;
        string signature = null;
        // The Dictionary indexer throws if either key is missing from extra.
        originalJson = extra["originalJson"];
        signature = extra["signature"];

        // Casts to a market purchase type; micros divided by 10000 gives hundredths, so a price of
        // 990000 micros (0.99) logs 99.
        MarketItem marketItem = ((PurchaseWithMarket)pvi.PurchaseType).MarketItem;
        Singleton<AnalyticsManager>.Instance.LogBusinessEvent(marketItem.MarketCurrencyCode, (int)(marketItem.MarketPriceMicros / 10000), payoutItemID, pvi.ItemId, Singleton<ViewsManager>.Instance.currentView.name, originalJson, signature);

        if (OnPurchaseSuccess != null)
        {
            OnPurchaseSuccess();
        }
        // Cleared after firing so one purchase shows the success alert once.
        OnPurchaseSuccess = null;
    }

    /// <summary>
    /// The alert is shown only if the finished event reports success.
    /// </summary>
    public void RestorePurchase()
    {
        OnRestoreTransactionsFinished += ShowRestoreSuccess;
        SoomlaStore.RestoreTransactions();
    }

    private void ShowRestoreSuccess()
    {
        string title = Singleton<LanguageManager>.Instance.GetLanguageText("Purchases restored popup title");
        string message = Singleton<LanguageManager>.Instance.GetLanguageText("Purchases restored popup message");
        string okButton = Singleton<LanguageManager>.Instance.GetLanguageText("OK");

        AlertPopup alertPopup = Singleton<PopupsManager>.Instance.GetPopupInstance("AlertPopup") as AlertPopup;
        alertPopup.SetAlertPopupContent(title, message, okButton);
        alertPopup.Open(false);
        // This unsubscribe and the nulling in onRestoreTransactionsFinished both leave no callback
        // for the next restore.
        OnRestoreTransactionsFinished -= ShowRestoreSuccess;
    }

    /// <summary>
    /// Arms the success alert for OnMarketPurchase and locks views; cancel and store errors unlock
    /// them.
    /// </summary>
    public void onMarketPurchaseStarted(PurchasableVirtualItem pvi)
    {
        OnPurchaseSuccess += ShowPurchaseSuccess;
        Singleton<ViewsManager>.Instance.DisableInteraction(false);
    }

    private void onMarketPurchaseCancelled(PurchasableVirtualItem pvi)
    {
        OnPurchaseSuccess = null;
        Singleton<ViewsManager>.Instance.EnableInteraction();
    }

    private void onRestoreTransactionsStarted()
    {
        // Restores that start before LateGameStarted is set leave view interaction untouched, and
        // the finish handler checks the same flag.
        if (Singleton<GeneralManager>.Instance.LateGameStarted)
        {
            Singleton<ViewsManager>.Instance.DisableInteraction(false);
        }
    }

    /// <summary>
    /// Pending callbacks run only on success but are cleared either way.
    /// </summary>
    private void onRestoreTransactionsFinished(bool success)
    {
        if (success && OnRestoreTransactionsFinished != null)
        {
            OnRestoreTransactionsFinished();
        }
        OnRestoreTransactionsFinished = null;

        if (Singleton<GeneralManager>.Instance.LateGameStarted)
        {
            Singleton<ViewsManager>.Instance.EnableInteraction();
        }
    }

    /// <summary>
    /// Any store error drops both pending callbacks so a later success or restore shows no stale
    /// alert, then unlocks views and shows the failure alert.
    /// </summary>
    private void onUnexpectedStoreError(int error)
    {
        OnPurchaseSuccess = null;
        OnRestoreTransactionsFinished = null;
        Singleton<ViewsManager>.Instance.EnableInteraction();

        string title = Singleton<LanguageManager>.Instance.GetLanguageText("IAP failure popup title");
        string message = Singleton<LanguageManager>.Instance.GetLanguageText("IAP failure popup message");
        string okButton = Singleton<LanguageManager>.Instance.GetLanguageText("OK");

        AlertPopup alertPopup = Singleton<PopupsManager>.Instance.GetPopupInstance("AlertPopup") as AlertPopup;
        alertPopup.SetAlertPopupContent(title, message, okButton);
        alertPopup.Open(false);
    }

    #endregion

    #region properties

    /// <summary>
    /// Properties hand out the live lists, so changes made by callers change the manager's state.
    /// </summary>
    public List<Consumable> consumables
    {
        get { return _consumables; }
    }

    public List<Upgradable> upgradables
    {
        get { return _upgradables; }
    }

    public List<SkipMission> skipMissions
    {
        get { return _skipMissions; }
    }

    public List<CombinationPack> combinationPacks
    {
        get { return _combinationPacks; }
    }

    public List<CoinsPack> coinsPacks
    {
        get { return _coinsPacks; }
    }

    public List<RevivesPack> revivesPacks
    {
        get { return _revivesPacks; }
    }

    public List<GoodsPack> goodsPacks
    {
        get { return _goodsPacks; }
    }

    public bool SoomlaInitFinished
    {
        get { return soomlaInitFinished; }
    }

    #endregion
}
