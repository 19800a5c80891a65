// Stand-in for the Google Play Games plug-in: there are no Play Games services here, so the player is never signed in.
using UnityEngine;

namespace GooglePlayGames
{
	/// <summary>
	/// The Play Games platform. Sign-in itself goes through Unity's Social stand-in, which answers
	/// "not signed in"; so this platform is never authenticated and shows no UI.
	/// </summary>
	public class PlayGamesPlatform
	{
		private static PlayGamesPlatform _instance;

		private PlayGamesPlatform()
		{
		}

		public static PlayGamesPlatform Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new PlayGamesPlatform();
				}
				return _instance;
			}
		}

		/// <summary>
		/// Makes Play Games the platform behind Social. Nothing to switch here: Social's stand-in
		/// already answers as a platform without a signed-in player.
		/// </summary>
		public static PlayGamesPlatform Activate()
		{
			Debug.Log("[GPGS] Play Games platform activated (no Play Games services on this machine)");
			return Instance;
		}

		public bool IsAuthenticated()
		{
			return false;
		}

		public void SignOut()
		{
		}

		/// <summary>
		/// Shows the leaderboard's UI to a signed-in player; nobody is signed in here.
		/// </summary>
		public void ShowLeaderboardUI(string leaderboardId)
		{
			Debug.Log("[GPGS] leaderboard " + leaderboardId + " not shown: not signed in");
		}

		/// <summary>
		/// Forgets the instance (PlugInHost.Reset).
		/// </summary>
		internal static void ResetStandIn()
		{
			_instance = null;
		}
	}
}
