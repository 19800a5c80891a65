// Stand-in for the Soomla Store plug-in: how an item is paid for, and the market's listing of it.
using System;
using System.Globalization;

namespace Soomla.Store
{
	/// <summary>
	/// How an item is paid for.
	/// </summary>
	public abstract class PurchaseType
	{
	}

	/// <summary>
	/// Paid with real money through the app market, under the market product id.
	/// </summary>
	public class PurchaseWithMarket : PurchaseType
	{
		public PurchaseWithMarket(string productId, double price)
		{
			MarketItem = new MarketItem(productId, price);
		}

		public MarketItem MarketItem { get; private set; }
	}

	/// <summary>
	/// The market's listing of a product. Its price fields stay empty until
	/// SoomlaStore.RefreshMarketItemsDetails has answered; then they hold the price the store
	/// definition gives, in US dollars (there is no market here to quote another).
	/// </summary>
	public class MarketItem
	{
		private const string _CURRENCY_CODE = "USD";
		private const string _CURRENCY_SYMBOL = "$";

		private readonly double _price;

		internal MarketItem(string productId, double price)
		{
			ProductId = productId;
			_price = price;
			MarketPriceAndCurrency = string.Empty;
			MarketCurrencyCode = string.Empty;
		}

		internal string ProductId { get; private set; }

		/// <summary>
		/// The price as shown to the player, e.g. "$1.50"; empty before the refresh.
		/// </summary>
		public string MarketPriceAndCurrency { get; private set; }

		/// <summary>
		/// ISO 4217 code of the price's currency; empty before the refresh.
		/// </summary>
		public string MarketCurrencyCode { get; private set; }

		/// <summary>
		/// The price in millionths of the currency unit; 0 before the refresh.
		/// </summary>
		public long MarketPriceMicros { get; private set; }

		/// <summary>
		/// Fills the price fields, as a market answer would.
		/// </summary>
		internal void FillMarketDetails()
		{
			MarketPriceAndCurrency = _CURRENCY_SYMBOL + _price.ToString("0.00", CultureInfo.InvariantCulture);
			MarketCurrencyCode = _CURRENCY_CODE;
			MarketPriceMicros = (long)Math.Round(_price * 1000000.0);
		}

		/// <summary>
		/// Empties the price fields again, as at a fresh start (PlugInHost.Reset).
		/// </summary>
		internal void ClearMarketDetails()
		{
			MarketPriceAndCurrency = string.Empty;
			MarketCurrencyCode = string.Empty;
			MarketPriceMicros = 0;
		}
	}
}
