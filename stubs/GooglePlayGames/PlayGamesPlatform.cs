// Stand-in for the Google Play Games plug-in: the Play Games platform behind Unity's Social, on this machine (the local player signs in; scores and achievements are kept beside the PlayerPrefs file; the screens print what is kept).
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	/// <summary>
	/// The Play Games platform: Social's platform of this machine (Local), made Social.Active by
	/// Activate, with Play Games' own sign-in check, sign-out and leaderboard screen.
	/// </summary>
	public class PlayGamesPlatform : Local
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
		/// Makes Play Games the platform behind Social.
		/// </summary>
		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public bool IsAuthenticated()
		{
			return localUser.authenticated;
		}

		public void SignOut()
		{
			_SignOut();
		}

		/// <summary>
		/// Shows the leaderboard's screen: prints the player's kept score on it.
		/// </summary>
		public void ShowLeaderboardUI(string leaderboardId)
		{
			_ShowLeaderboard(leaderboardId);
		}

		/// <summary>
		/// Forgets the instance, and with it the sign-in (PlugInHost.Reset).
		/// </summary>
		internal static void ResetStandIn()
		{
			_instance = null;
		}
	}
}
