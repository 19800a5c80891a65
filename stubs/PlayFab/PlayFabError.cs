// Stand-in for the PlayFab SDK: the error codes and the error a failed call answers with.
using System.Collections.Generic;

namespace PlayFab
{
	/// <summary>
	/// Result codes of game-server calls. FacebookCancelled is this project's own addition (the
	/// game's Facebook wrapper reports a cancelled Facebook dialog with it).
	/// </summary>
	public enum PlayFabErrorCode
	{
		Success,
		UnknownError,
		InvalidParams,
		InvalidUsername,
		InvalidEmailAddress,
		InvalidPassword,
		EmailAddressNotAvailable,
		UsernameNotAvailable,
		InvalidFacebookToken,
		NotAuthenticated,
		FacebookCancelled,
	}

	/// <summary>
	/// What a failed call hands to its error callback.
	/// </summary>
	public class PlayFabError
	{
		public PlayFabErrorCode Error;

		public string ErrorMessage;

		/// <summary>
		/// Per request field (e.g. "Username", "Email", "Password"), what is wrong with it. Never
		/// null.
		/// </summary>
		public Dictionary<string, List<string>> ErrorDetails = new Dictionary<string, List<string>>();
	}
}
