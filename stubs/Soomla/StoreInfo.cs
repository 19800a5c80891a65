// Stand-in for the Soomla Store plug-in: the catalogue built from the game's store definition.
using System.Collections.Generic;

namespace Soomla.Store
{
	/// <summary>
	/// The catalogue SoomlaStore.Initialize builds from the store definition.
	/// </summary>
	public static class StoreInfo
	{
		private static readonly Dictionary<string, VirtualItem> _itemsById = new Dictionary<string, VirtualItem>();

		static StoreInfo()
		{
			CurrencyPacks = new List<VirtualCurrencyPack>();
			Goods = new List<VirtualGood>();
			Currencies = new List<VirtualCurrency>();
		}

		public static List<VirtualCurrencyPack> CurrencyPacks { get; private set; }

		public static List<VirtualGood> Goods { get; private set; }

		internal static List<VirtualCurrency> Currencies { get; private set; }

		/// <summary>
		/// Replaces the catalogue with the items of <paramref name="assets"/>.
		/// </summary>
		internal static void Build(IStoreAssets assets)
		{
			Clear();
			Currencies.AddRange(assets.GetCurrencies());
			Goods.AddRange(assets.GetGoods());
			CurrencyPacks.AddRange(assets.GetCurrencyPacks());
			foreach (VirtualItem item in Currencies)
			{
				_itemsById[item.ItemId] = item;
			}
			foreach (VirtualItem item in Goods)
			{
				_itemsById[item.ItemId] = item;
			}
			foreach (VirtualItem item in CurrencyPacks)
			{
				_itemsById[item.ItemId] = item;
			}
		}

		/// <summary>
		/// The item with this id, or null when the catalogue has none.
		/// </summary>
		internal static VirtualItem GetItem(string itemId)
		{
			VirtualItem item;
			return _itemsById.TryGetValue(itemId, out item) ? item : null;
		}

		/// <summary>
		/// Every item sold for real money, in catalogue order (goods, then packs).
		/// </summary>
		internal static List<PurchasableVirtualItem> MarketItems()
		{
			List<PurchasableVirtualItem> items = new List<PurchasableVirtualItem>();
			items.AddRange(Goods);
			items.AddRange(CurrencyPacks);
			return items.FindAll(item => item.PurchaseType is PurchaseWithMarket);
		}

		internal static void Clear()
		{
			_itemsById.Clear();
			CurrencyPacks.Clear();
			Goods.Clear();
			Currencies.Clear();
		}
	}
}
