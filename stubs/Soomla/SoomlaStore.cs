// Stand-in for the Soomla Store plug-in: the store's start, the market refresh and restore, and the test-only payment switch.
using System.Collections.Generic;

namespace Soomla.Store
{
	/// <summary>
	/// The store. There is no app market on this machine: prices come from the store definition,
	/// restores find nothing, and purchases answer unpaid (cancelled) unless a test sets
	/// <see cref="TestPayNextPurchase"/>.
	/// </summary>
	public static class SoomlaStore
	{
		/// <summary>
		/// FOR TESTS ONLY; the program never sets it. When true, the next StoreInventory.BuyItem
		/// completes as paid: the item is given (a currency pack adds its amount to the currency's
		/// in-memory balance, a lifetime good gets balance 1) and StoreEvents.OnMarketPurchase is
		/// raised. BuyItem clears it, so it pays for one purchase only.
		/// </summary>
		public static bool TestPayNextPurchase;

		internal static bool Initialized { get; private set; }

		/// <summary>
		/// Builds the catalogue from <paramref name="storeAssets"/> and raises
		/// StoreEvents.OnSoomlaStoreInitialized before returning.
		/// </summary>
		public static void Initialize(IStoreAssets storeAssets)
		{
			int version = storeAssets.GetVersion();
			StoreInfo.Build(storeAssets);
			Initialized = true;
			Soomla.SoomlaUtils.Log("store initialised: assets version " + version + ", " + StoreInfo.Currencies.Count + " currencies, "
				+ StoreInfo.Goods.Count + " goods, " + StoreInfo.CurrencyPacks.Count + " currency packs");
			StoreEvents.RaiseSoomlaStoreInitialized();
		}

		/// <summary>
		/// Asks the market for the listed items' details. On a later frame every market item gets
		/// the price of the store definition and OnMarketItemsRefreshFinished is raised with them.
		/// </summary>
		public static void RefreshMarketItemsDetails()
		{
			PlugInStandIns.NextFrame.Run(() =>
			{
				List<MarketItem> marketItems = new List<MarketItem>();
				foreach (PurchasableVirtualItem item in StoreInfo.MarketItems())
				{
					MarketItem marketItem = ((PurchaseWithMarket)item.PurchaseType).MarketItem;
					marketItem.FillMarketDetails();
					marketItems.Add(marketItem);
				}
				StoreEvents.RaiseMarketItemsRefreshFinished(marketItems);
			});
		}

		/// <summary>
		/// Restores the market purchases of earlier installs: started at once, finished (true) on a
		/// later frame, with nothing restored since no market holds any.
		/// </summary>
		public static void RestoreTransactions()
		{
			StoreEvents.RaiseRestoreTransactionsStarted();
			PlugInStandIns.NextFrame.Run(() =>
			{
				Soomla.SoomlaUtils.Log("restore transactions: nothing to restore");
				StoreEvents.RaiseRestoreTransactionsFinished(true);
			});
		}

		/// <summary>
		/// Keeps the market's billing service running in the background. There is no service here.
		/// </summary>
		public static void StartIabServiceInBg()
		{
		}

		/// <summary>
		/// Ends what StartIabServiceInBg started; nothing here.
		/// </summary>
		public static void StopIabServiceInBg()
		{
		}

		/// <summary>
		/// Forgets the catalogue, balances, subscribers and the test switch (PlugInHost.Reset).
		/// </summary>
		internal static void ResetStandIn()
		{
			TestPayNextPurchase = false;
			Initialized = false;
			foreach (PurchasableVirtualItem item in StoreInfo.MarketItems())
			{
				((PurchaseWithMarket)item.PurchaseType).MarketItem.ClearMarketDetails();
			}
			StoreInfo.Clear();
			StoreInventory.Clear();
			StoreEvents.Clear();
		}
	}
}
