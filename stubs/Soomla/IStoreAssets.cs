// Stand-in for the Soomla Store plug-in: the store definition the game hands to SoomlaStore.Initialize.
namespace Soomla.Store
{
	/// <summary>
	/// What the store sells: the game's IAPAssets implements it.
	/// </summary>
	public interface IStoreAssets
	{
		/// <summary>
		/// Version of these definitions; it grows when they change.
		/// </summary>
		int GetVersion();

		VirtualCurrency[] GetCurrencies();

		VirtualGood[] GetGoods();

		VirtualCurrencyPack[] GetCurrencyPacks();

		VirtualCategory[] GetCategories();
	}
}
