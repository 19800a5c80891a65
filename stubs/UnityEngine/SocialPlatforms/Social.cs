// Stand-in for Unity's Social API (UnityEngine.Social, UnityEngine.SocialPlatforms): no platform is reachable here, so sign-in is refused and reports fail.
using System;

namespace UnityEngine.SocialPlatforms
{
	/// <summary>
	/// The player on the social platform.
	/// </summary>
	public interface ILocalUser
	{
		/// <summary>
		/// Signs the player in; the callback gets whether that worked.
		/// </summary>
		void Authenticate(Action<bool> callback);

		bool authenticated { get; }
	}

	/// <summary>
	/// A social platform (Game Center, Google Play Games...), as Social.Active.
	/// </summary>
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }

		void ReportScore(long score, string board, Action<bool> callback);

		void ReportProgress(string achievementID, double progress, Action<bool> callback);

		void ShowAchievementsUI();

		void ShowLeaderboardUI();
	}

	/// <summary>
	/// The platform when none is reachable (Unity's default off iOS): the player is never signed
	/// in, reports answer false, the platform's screens only print a line.
	/// </summary>
	public class Local : ISocialPlatform
	{
		private readonly LocalUser _localUser = new LocalUser();

		public ILocalUser localUser
		{
			get { return _localUser; }
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (callback != null)
			{
				callback(false);
			}
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (callback != null)
			{
				callback(false);
			}
		}

		public void ShowAchievementsUI()
		{
			Debug.Log("Social: achievements screen (no platform signed in)");
		}

		public void ShowLeaderboardUI()
		{
			Debug.Log("Social: leaderboard screen (no platform signed in)");
		}

		private sealed class LocalUser : ILocalUser
		{
			public void Authenticate(Action<bool> callback)
			{
				Debug.Log("Social: sign-in refused (no platform signed in)");
				if (callback != null)
				{
					callback(false);
				}
			}

			public bool authenticated
			{
				get { return false; }
			}
		}
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	/// <summary>
	/// Game Center, which is not on this machine: it answers as Local does.
	/// </summary>
	public class GameCenterPlatform : Local
	{
		private static bool _showDefaultAchievementBanner;

		/// <summary>
		/// Whether Game Center shows its own banner when an achievement completes.
		/// </summary>
		public static void ShowDefaultAchievementCompletionBanner(bool value)
		{
			_showDefaultAchievementBanner = value;
		}

		internal static void EngineReset()
		{
			_showDefaultAchievementBanner = false;
		}
	}
}

namespace UnityEngine
{
	using UnityEngine.SocialPlatforms;

	/// <summary>
	/// The game's door to the active social platform (Social.Active; a plug-in may replace it).
	/// </summary>
	public static class Social
	{
		private static ISocialPlatform _active;

		public static ISocialPlatform Active
		{
			get
			{
				if (_active == null)
				{
					_active = new Local();
				}
				return _active;
			}
			set { _active = value; }
		}

		public static ILocalUser localUser
		{
			get { return Active.localUser; }
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Active.ReportScore(score, board, callback);
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Active.ReportProgress(achievementID, progress, callback);
		}

		public static void ShowAchievementsUI()
		{
			Active.ShowAchievementsUI();
		}

		public static void ShowLeaderboardUI()
		{
			Active.ShowLeaderboardUI();
		}

		internal static void EngineReset()
		{
			_active = null;
		}
	}
}
