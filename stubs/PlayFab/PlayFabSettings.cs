// Stand-in for the PlayFab SDK: the client's settings.
using System;

namespace PlayFab
{
	/// <summary>
	/// The title the client talks for, and a handler told of every failed call.
	/// </summary>
	public static class PlayFabSettings
	{
		public static string TitleId;

		/// <summary>
		/// Called with every error, before the failed call's own error callback.
		/// </summary>
		public static event Action<PlayFabError> GlobalErrorHandler;

		internal static void RaiseGlobalError(PlayFabError error)
		{
			if (GlobalErrorHandler != null)
			{
				GlobalErrorHandler(error);
			}
		}

		internal static void Clear()
		{
			TitleId = null;
			GlobalErrorHandler = null;
		}
	}
}
