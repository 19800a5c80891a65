// Stand-in for Unity's Social API (UnityEngine.Social, UnityEngine.SocialPlatforms): the platform of this machine, where the local player signs in and reported scores and achievements are kept beside the PlayerPrefs file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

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
	/// The platform of this machine (Unity's default off iOS, and the base of the plug-in platforms
	/// here): the player signs in as the local player of this machine (the system's user name);
	/// reported scores and achievements are kept in Social.txt beside the PlayerPrefs file, the
	/// best of each, and answered as reported; the platform's screens print (on standard output)
	/// what they would show from what is kept.
	/// </summary>
	public class Local : ISocialPlatform
	{
		private const string _FILE_NAME = "Social.txt";
		private const string _SCORE = "leaderboard";
		private const string _ACHIEVEMENT = "achievement";

		private readonly LocalUser _localUser = new LocalUser();

		public ILocalUser localUser
		{
			get { return _localUser; }
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			_Report(_SCORE, board, score, callback);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			_Report(_ACHIEVEMENT, achievementID, progress, callback);
		}

		public void ShowAchievementsUI()
		{
			_Show(_ACHIEVEMENT, null);
		}

		public void ShowLeaderboardUI()
		{
			_ShowLeaderboard(null);
		}

		/// <summary>
		/// Prints the player's kept score on <paramref name="board"/> (every board when null).
		/// </summary>
		protected void _ShowLeaderboard(string board)
		{
			_Show(_SCORE, board);
		}

		/// <summary>
		/// Signs the local player out (a plug-in's sign-out).
		/// </summary>
		protected void _SignOut()
		{
			_localUser.authenticated = false;
		}

		private static string _FilePath
		{
			get { return Path.Combine(Application.persistentDataPath, _FILE_NAME); }
		}

		/// <summary>
		/// Keeps the best value reported for the id while signed in, and answers whether it was kept.
		/// </summary>
		private void _Report(string kind, string id, double value, Action<bool> callback)
		{
			bool kept = _localUser.authenticated;
			if (kept)
			{
				Dictionary<string, double> values = _Load();
				string key = kind + "\t" + id;
				double best;
				values[key] = values.TryGetValue(key, out best) ? Math.Max(best, value) : value;
				Directory.CreateDirectory(Application.persistentDataPath);
				File.WriteAllLines(_FilePath, values.Select(entry => entry.Key + "\t" + entry.Value.ToString("R", CultureInfo.InvariantCulture)));
			}
			if (callback != null)
			{
				callback(kept);
			}
		}

		/// <summary>
		/// The kept values, keyed "kind TAB id", from the file's lines "kind TAB id TAB value".
		/// </summary>
		private static Dictionary<string, double> _Load()
		{
			Dictionary<string, double> values = new Dictionary<string, double>();
			if (File.Exists(_FilePath))
			{
				foreach (string line in File.ReadAllLines(_FilePath))
				{
					int tab = line.LastIndexOf('\t');
					values[line.Substring(0, tab)] = double.Parse(line.Substring(tab + 1), CultureInfo.InvariantCulture);
				}
			}
			return values;
		}

		private void _Show(string kind, string id)
		{
			List<string> shown = new List<string>();
			foreach (KeyValuePair<string, double> entry in _Load())
			{
				string[] key = entry.Key.Split('\t');
				if (key[0] == kind && (id == null || key[1] == id))
				{
					shown.Add(key[1] + " " + entry.Value.ToString(CultureInfo.InvariantCulture) + (kind == _ACHIEVEMENT ? "%" : string.Empty));
				}
			}
			Console.WriteLine("Social " + kind + "s of " + _localUser.userName + ": " + (shown.Count > 0 ? string.Join(", ", shown) : "none"));
		}

		private sealed class LocalUser : ILocalUser
		{
			public string userName
			{
				get { return Environment.UserName; }
			}

			public bool authenticated { get; set; }

			public void Authenticate(Action<bool> callback)
			{
				authenticated = true;
				Debug.Log("Social: signed in as " + userName + " (the local player of this machine)");
				if (callback != null)
				{
					callback(true);
				}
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
		/// <summary>
		/// Whether Game Center shows its own banner when an achievement completes.
		/// </summary>
		public static void ShowDefaultAchievementCompletionBanner(bool value)
		{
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
