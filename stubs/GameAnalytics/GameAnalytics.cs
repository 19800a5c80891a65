// Stand-in for the GameAnalytics SDK (GameAnalyticsSDK): events are written to the log.
using UnityEngine;

namespace GameAnalyticsSDK
{
	/// <summary>
	/// Nothing is sent: each event is one line in the log, marked "[GameAnalytics]".
	/// </summary>
	public static class GameAnalytics
	{
		/// <summary>
		/// A design event: an id (the game joins its parts with dots) with a value.
		/// </summary>
		public static void NewDesignEvent(string eventName, float eventValue)
		{
			Debug.Log("[GameAnalytics] design " + eventName + " " + eventValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// A purchase made through Google Play: amount in the currency's hundredths, what was
		/// bought, where, and the market's receipt and signature.
		/// </summary>
		public static void NewBusinessEventGooglePlay(string currency, int amount, string itemType, string itemId, string cartType, string receipt, string signature)
		{
			Debug.Log("[GameAnalytics] business " + currency + " " + amount + " " + itemType + " " + itemId + " cart " + cartType);
		}

		public static void SetFacebookId(string facebookId)
		{
			Debug.Log("[GameAnalytics] facebook id " + facebookId);
		}
	}
}
