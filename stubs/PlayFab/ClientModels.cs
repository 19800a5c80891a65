// Stand-in for the PlayFab SDK's client models (PlayFab.ClientModels): the requests and results of the calls the game makes.
using System;
using System.Collections.Generic;

namespace PlayFab.ClientModels
{
	public class RegisterPlayFabUserRequest
	{
		public string Username;
		public string Email;
		public string Password;
		/// <summary>
		/// When true, both a username and an email address must be given.
		/// </summary>
		public bool? RequireBothUsernameAndEmail;
	}

	public class RegisterPlayFabUserResult
	{
		public string PlayFabId;
		public string SessionTicket;
		public string Username;
	}

	public class LoginWithEmailAddressRequest
	{
		public string Email;
		public string Password;
	}

	public class LoginWithPlayFabRequest
	{
		public string Username;
		public string Password;
	}

	public class LoginWithFacebookRequest
	{
		public string AccessToken;
		public bool? CreateAccount;
	}

	/// <summary>
	/// Answer of every login call.
	/// </summary>
	public class LoginResult
	{
		public string PlayFabId;
		public string SessionTicket;
		public bool NewlyCreated;
	}

	public class SendAccountRecoveryEmailRequest
	{
		public string Email;
	}

	public class SendAccountRecoveryEmailResult
	{
	}

	public class LinkFacebookAccountRequest
	{
		public string AccessToken;
		public bool? ForceLink;
	}

	public class LinkFacebookAccountResult
	{
	}

	public class GetCloudScriptUrlRequest
	{
		public bool? Testing;
	}

	public class GetCloudScriptUrlResult
	{
	}

	/// <summary>
	/// Runs the server-side action <see cref="ActionId"/> with <see cref="Params"/>.
	/// </summary>
	public class RunCloudScriptRequest
	{
		public string ActionId;
		public object Params;
	}

	public class RunCloudScriptResult
	{
		public object Results;
	}

	public enum UserDataPermission
	{
		Private,
		Public,
	}

	/// <summary>
	/// Sets the given keys of the player's data.
	/// </summary>
	public class UpdateUserDataRequest
	{
		public Dictionary<string, string> Data;
		public UserDataPermission? Permission;
	}

	public class UpdateUserDataResult
	{
	}

	/// <summary>
	/// One key of the player's data.
	/// </summary>
	public class UserDataRecord
	{
		public string Value;
		public DateTime LastUpdated;
		public UserDataPermission? Permission;
	}

	public class UserAccountInfo
	{
		public string PlayFabId;
		public string Username;
		public UserPrivateAccountInfo PrivateInfo;
		public UserFacebookInfo FacebookInfo;
	}

	public class UserPrivateAccountInfo
	{
		public string Email;
	}

	public class UserFacebookInfo
	{
		public string FullName;
	}
}
