// Stand-in for the Soomla Store plug-in: buying items and the player's balances (kept in memory).
using System;
using System.Collections.Generic;

namespace Soomla.Store
{
	/// <summary>
	/// Buys items and keeps the player's balances. Balances live in memory only.
	/// </summary>
	public static class StoreInventory
	{
		private static readonly Dictionary<string, int> _balances = new Dictionary<string, int>();

		/// <summary>
		/// Starts buying the item. For an item paid through the market: OnMarketPurchaseStarted at
		/// once, then on a later frame OnMarketPurchaseCancelled, since there is no market here to
		/// pay. Only when a test has set <see cref="SoomlaStore.TestPayNextPurchase"/> is the
		/// purchase completed instead: the item is given and OnMarketPurchase raised.
		/// </summary>
		public static void BuyItem(string itemId)
		{
			if (!SoomlaStore.Initialized)
			{
				throw new InvalidOperationException("SoomlaStore.Initialize must run before BuyItem.");
			}
			PurchasableVirtualItem item = StoreInfo.GetItem(itemId) as PurchasableVirtualItem;
			if (item == null)
			{
				throw new ArgumentException("No purchasable item with id '" + itemId + "' in the store.", "itemId");
			}
			if (!(item.PurchaseType is PurchaseWithMarket))
			{
				throw new NotSupportedException("Item '" + itemId + "' is not paid through the market.");
			}

			bool paid = SoomlaStore.TestPayNextPurchase;
			SoomlaStore.TestPayNextPurchase = false;

			Soomla.SoomlaUtils.Log("purchase started: " + itemId);
			StoreEvents.RaiseMarketPurchaseStarted(item);
			PlugInStandIns.NextFrame.Run(() =>
			{
				if (paid)
				{
					item.Give();
					Soomla.SoomlaUtils.Log("purchase completed (test payment): " + itemId);
					Dictionary<string, string> extra = new Dictionary<string, string>();
					extra["originalJson"] = "{\"productId\":\"" + ((PurchaseWithMarket)item.PurchaseType).MarketItem.ProductId + "\",\"purchaseState\":0,\"test\":true}";
					extra["signature"] = string.Empty;
					StoreEvents.RaiseMarketPurchase(item, string.Empty, extra);
				}
				else
				{
					Soomla.SoomlaUtils.Log("purchase cancelled (no market, not paid): " + itemId);
					StoreEvents.RaiseMarketPurchaseCancelled(item);
				}
			});
		}

		internal static int GetBalance(string itemId)
		{
			int balance;
			return _balances.TryGetValue(itemId, out balance) ? balance : 0;
		}

		internal static void AddToBalance(string itemId, int amount)
		{
			_balances[itemId] = GetBalance(itemId) + amount;
		}

		internal static void SetBalance(string itemId, int balance)
		{
			_balances[itemId] = balance;
		}

		internal static void Clear()
		{
			_balances.Clear();
		}
	}
}
