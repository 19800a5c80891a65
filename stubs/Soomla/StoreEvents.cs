// Stand-in for the Soomla Store plug-in: the store's events, with the signatures the game's handlers have.
using System;
using System.Collections.Generic;

namespace Soomla.Store
{
	/// <summary>
	/// Events the store raises. Only the stand-in raises them.
	/// </summary>
	public static class StoreEvents
	{
		public static event Action OnSoomlaStoreInitialized;

		public static event Action<PurchasableVirtualItem> OnMarketPurchaseStarted;

		/// <summary>
		/// A market purchase completed: the item, the payload given to the purchase, and the
		/// market's extra data ("originalJson" and "signature").
		/// </summary>
		public static event Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;

		public static event Action<PurchasableVirtualItem> OnMarketPurchaseCancelled;

		public static event Action OnRestoreTransactionsStarted;

		/// <summary>
		/// The restore ended; true when it succeeded.
		/// </summary>
		public static event Action<bool> OnRestoreTransactionsFinished;

		/// <summary>
		/// The store failed in a way no other event reports, with an error code. Nothing here
		/// fails that way, so it is never raised.
		/// </summary>
		public static event Action<int> OnUnexpectedStoreError;

		/// <summary>
		/// The market's details (prices) of the listed items arrived.
		/// </summary>
		public static event Action<List<MarketItem>> OnMarketItemsRefreshFinished;

		internal static void RaiseSoomlaStoreInitialized()
		{
			if (OnSoomlaStoreInitialized != null)
			{
				OnSoomlaStoreInitialized();
			}
		}

		internal static void RaiseMarketPurchaseStarted(PurchasableVirtualItem item)
		{
			if (OnMarketPurchaseStarted != null)
			{
				OnMarketPurchaseStarted(item);
			}
		}

		internal static void RaiseMarketPurchase(PurchasableVirtualItem item, string payload, Dictionary<string, string> extra)
		{
			if (OnMarketPurchase != null)
			{
				OnMarketPurchase(item, payload, extra);
			}
		}

		internal static void RaiseMarketPurchaseCancelled(PurchasableVirtualItem item)
		{
			if (OnMarketPurchaseCancelled != null)
			{
				OnMarketPurchaseCancelled(item);
			}
		}

		internal static void RaiseRestoreTransactionsStarted()
		{
			if (OnRestoreTransactionsStarted != null)
			{
				OnRestoreTransactionsStarted();
			}
		}

		internal static void RaiseRestoreTransactionsFinished(bool success)
		{
			if (OnRestoreTransactionsFinished != null)
			{
				OnRestoreTransactionsFinished(success);
			}
		}

		internal static void RaiseMarketItemsRefreshFinished(List<MarketItem> items)
		{
			if (OnMarketItemsRefreshFinished != null)
			{
				OnMarketItemsRefreshFinished(items);
			}
		}

		/// <summary>
		/// Forgets every subscriber (PlugInHost.Reset).
		/// </summary>
		internal static void Clear()
		{
			OnSoomlaStoreInitialized = null;
			OnMarketPurchaseStarted = null;
			OnMarketPurchase = null;
			OnMarketPurchaseCancelled = null;
			OnRestoreTransactionsStarted = null;
			OnRestoreTransactionsFinished = null;
			OnUnexpectedStoreError = null;
			OnMarketItemsRefreshFinished = null;
		}
	}
}
