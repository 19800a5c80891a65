// Stand-in for the Facebook SDK for Unity: nobody is signed in here; sign-in, permission, Graph and invite requests answer cancelled or failed.
using System;
using System.Collections.Generic;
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
		/// Always false: no sign-in can succeed here.
		/// </summary>
		public static bool IsLoggedIn
		{
			get { return false; }
		}

		/// <summary>
		/// Starts the SDK; <paramref name="onInitComplete"/> follows on a later frame.
		/// </summary>
		public static void Init(Action onInitComplete)
		{
			NextFrame.Run(onInitComplete);
		}

		/// <summary>
		/// Asks the player to sign in and grant <paramref name="permissions"/>; answers cancelled.
		/// </summary>
		public static void LogInWithReadPermissions(IEnumerable<string> permissions, Action<FacebookResult> callback)
		{
			Debug.Log("Facebook: sign-in with permissions " + string.Join(", ", permissions) + " cancelled (stand-in)");
			NextFrame.Run(() => callback(new FacebookResult { Cancelled = true }));
		}

		/// <summary>
		/// Signs out; nobody is signed in, so nothing changes.
		/// </summary>
		public static void LogOut()
		{
		}

		/// <summary>
		/// A Graph API GET of <paramref name="query"/>; answers an error, as no one is signed in.
		/// </summary>
		public static void API(string query, Action<FacebookResult> callback)
		{
			NextFrame.Run(() => callback(new FacebookResult { Error = "Not signed in to Facebook" }));
		}

		/// <summary>
		/// Opens the invite (app request) dialog; answers cancelled.
		/// </summary>
		public static void AppRequest(string message, string title, Action<FacebookResult> callback)
		{
			Debug.Log("Facebook: invite \"" + title + "\" cancelled (stand-in)");
			NextFrame.Run(() => callback(new FacebookResult { Cancelled = true }));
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
	/// The signed-in player's token. There is never one here.
	/// </summary>
	public class AccessToken
	{
		public string TokenString;
		public string UserId;
		public IEnumerable<string> Permissions;

		/// <summary>
		/// Always null: nobody is signed in.
		/// </summary>
		public static AccessToken CurrentAccessToken
		{
			get { return null; }
		}
	}
}
