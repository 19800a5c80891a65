// Stand-in for the Soomla Store plug-in: the virtual items a store definition is made of.
namespace Soomla.Store
{
	/// <summary>
	/// Anything the store keeps a balance of, known by its item id.
	/// </summary>
	public abstract class VirtualItem
	{
		protected VirtualItem(string name, string description, string itemId)
		{
			Name = name;
			Description = description;
			ItemId = itemId;
		}

		public string Name { get; private set; }

		public string Description { get; private set; }

		public string ItemId { get; private set; }

		/// <summary>
		/// How many of this item the player holds (kept in memory by StoreInventory).
		/// </summary>
		public int GetBalance()
		{
			return StoreInventory.GetBalance(ItemId);
		}
	}

	/// <summary>
	/// An item that is bought, with the way it is paid for.
	/// </summary>
	public abstract class PurchasableVirtualItem : VirtualItem
	{
		protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId)
		{
			PurchaseType = purchaseType;
		}

		public PurchaseType PurchaseType { get; private set; }

		/// <summary>
		/// Hands the player what a completed purchase of this item gives.
		/// </summary>
		internal abstract void Give();
	}

	/// <summary>
	/// A currency: it is not bought itself; packs add to its balance.
	/// </summary>
	public class VirtualCurrency : VirtualItem
	{
		public VirtualCurrency(string name, string description, string itemId)
			: base(name, description, itemId)
		{
		}
	}

	/// <summary>
	/// A pack that adds <see cref="CurrencyAmount"/> of the currency <see cref="CurrencyItemId"/>
	/// when bought. The game's copy names the amount parameter numOfItems.
	/// </summary>
	public class VirtualCurrencyPack : PurchasableVirtualItem
	{
		public VirtualCurrencyPack(string name, string description, string itemId, int numOfItems, string currencyItemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType)
		{
			CurrencyAmount = numOfItems;
			CurrencyItemId = currencyItemId;
		}

		public int CurrencyAmount { get; private set; }

		public string CurrencyItemId { get; private set; }

		internal override void Give()
		{
			StoreInventory.AddToBalance(CurrencyItemId, CurrencyAmount);
		}
	}

	/// <summary>
	/// A good (not a currency).
	/// </summary>
	public abstract class VirtualGood : PurchasableVirtualItem
	{
		protected VirtualGood(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType)
		{
		}
	}

	/// <summary>
	/// A good bought once and kept: its balance is 1 once bought.
	/// </summary>
	public class LifetimeVG : VirtualGood
	{
		public LifetimeVG(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType)
		{
		}

		internal override void Give()
		{
			StoreInventory.SetBalance(ItemId, 1);
		}
	}

	/// <summary>
	/// A group of goods in the store definition; the game defines none.
	/// </summary>
	public class VirtualCategory
	{
	}
}
