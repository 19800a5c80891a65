// Stand-in for the Facebook SDK for Unity: one Facebook user of this machine (an id and a name, no friends, no email shared), who signs in granting the permissions asked for; the token is kept on the device until log-out.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using PlugInStandIns;

namespace Facebook.Unity
{
	/// <summary>
	/// The SDK's entry points the game's FacebookManager calls. Every answer reaches its callback on
	/// a later frame, as the SDK's dialogs and network requests do.
	/// </summary>
	public static class FB
	{
		/// <summary>
		/// The user of this machine: the system's user name, and an id made from it and the machine's
		/// name, the same at every start.
		/// </summary>
		internal static readonly string UserName = Environment.UserName;
		internal static readonly string UserId = BitConverter.ToUInt64(SHA256.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + UserName))).ToString();

		/// <summary>
		/// Where the signed-in user's token is kept between starts: Facebook.json beside the
		/// PlayerPrefs file.
		/// </summary>
		private static string _TokenPath
		{
			get { return Path.Combine(Application.persistentDataPath, "Facebook.json"); }
		}

		public static bool IsLoggedIn
		{
			get { return AccessToken.CurrentAccessToken != null; }
		}

		/// <summary>
		/// Starts the SDK, which restores the token kept from an earlier sign-in;
		/// <paramref name="onInitComplete"/> follows on a later frame.
		/// </summary>
		public static void Init(Action onInitComplete)
		{
			NextFrame.Run(() =>
			{
				if (File.Exists(_TokenPath))
				{
					AccessToken.CurrentAccessToken = Newtonsoft.Json.JsonConvert.DeserializeObject<AccessToken>(File.ReadAllText(_TokenPath));
				}
				onInitComplete();
			});
		}

		/// <summary>
		/// Signs the user in, or keeps them signed in, with <paramref name="permissions"/> granted
		/// beside those granted before: a new token, and success.
		/// </summary>
		public static void LogInWithReadPermissions(IEnumerable<string> permissions, Action<FacebookResult> callback)
		{
			NextFrame.Run(() =>
			{
				HashSet<string> granted = new HashSet<string>(permissions);
				if (IsLoggedIn)
				{
					granted.UnionWith(AccessToken.CurrentAccessToken.Permissions);
				}
				AccessToken.CurrentAccessToken = new AccessToken
				{
					TokenString = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)),
					UserId = UserId,
					Permissions = granted
				};
				Directory.CreateDirectory(Application.persistentDataPath);
				File.WriteAllText(_TokenPath, Newtonsoft.Json.JsonConvert.SerializeObject(AccessToken.CurrentAccessToken));
				Debug.Log("Facebook: signed in as " + UserName + " (" + UserId + "), permissions " + string.Join(", ", granted));
				callback(new FacebookResult());
			});
		}

		/// <summary>
		/// Signs out, and forgets the kept token.
		/// </summary>
		public static void LogOut()
		{
			AccessToken.CurrentAccessToken = null;
			if (File.Exists(_TokenPath))
			{
				File.Delete(_TokenPath);
			}
		}

		/// <summary>
		/// A Graph API GET of <paramref name="query"/> for the signed-in user: "/me" answers the id
		/// alone (the user shares no email); a picture answers none.
		/// </summary>
		public static void API(string query, Action<FacebookResult> callback)
		{
			NextFrame.Run(() =>
			{
				if (!IsLoggedIn)
				{
					callback(new FacebookResult { Error = "Not signed in to Facebook" });
					return;
				}
				callback(new FacebookResult { ResultDictionary = new Dictionary<string, object> { { "id", UserId } } });
			});
		}

		/// <summary>
		/// Opens the invite (app request) dialog, which the user closes with nobody chosen: answers
		/// cancelled.
		/// </summary>
		public static void AppRequest(string message, string title, Action<FacebookResult> callback)
		{
			Debug.Log("Facebook: invite \"" + title + "\" closed with nobody chosen (the user has no friends here)");
			NextFrame.Run(() => callback(new FacebookResult { Cancelled = true }));
		}

		/// <summary>
		/// Forgets the token in memory (PlugInHost.Reset); the kept one is restored by Init.
		/// </summary>
		internal static void ResetStandIn()
		{
			AccessToken.CurrentAccessToken = null;
		}
	}

	/// <summary>
	/// The answer to a request: cancelled by the player, failed with an error, or else successful
	/// with its data (a Graph request's fields, or a picture).
	/// </summary>
	public class FacebookResult
	{
		public bool Cancelled;
		public string Error;
		public IDictionary<string, object> ResultDictionary;
		public Texture2D Texture;
	}

	/// <summary>
	/// The signed-in user's token; null when nobody is signed in.
	/// </summary>
	public class AccessToken
	{
		public string TokenString;
		public string UserId;
		public IEnumerable<string> Permissions;

		public static AccessToken CurrentAccessToken { get; internal set; }
	}
}
