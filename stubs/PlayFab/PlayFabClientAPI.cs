// Stand-in for the PlayFab SDK's client API: a game server kept on this machine (accounts in a file, logged in by name, email or the Facebook user of this machine); CloudScript's actions answer from the accounts and the operator's contests file.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using Facebook.Unity;
using Newtonsoft.Json.Linq;
using PlayFab.ClientModels;
using UnityEngine;

namespace PlayFab
{
	/// <summary>
	/// The game-server calls. Each answers on a later frame, through its result callback or its
	/// error callback (after PlayFabSettings.GlobalErrorHandler), as a network answer would.
	/// Accounts register and log in for real and, with their player data, are kept in
	/// PlayFabAccounts.json beside the PlayerPrefs file. CloudScript's actions are in CloudScript.
	/// </summary>
	public static class PlayFabClientAPI
	{
		private const int _USERNAME_MIN_LENGTH = 3;
		private const int _USERNAME_MAX_LENGTH = 20;
		private const int _PASSWORD_MIN_LENGTH = 6;
		private const int _PASSWORD_MAX_LENGTH = 100;
		private const string _CLOUD_SCRIPT_UNAVAILABLE = "No such CloudScript action on this machine (the contest actions need " + CloudScript.CONTESTS_FILE_NAME + ")";

		private static readonly Regex _emailPattern = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

		/// <summary>
		/// The logged-in account's id and session ticket; null when logged out.
		/// </summary>
		private static string _playFabId;
		private static string _sessionTicket;

		public static bool IsClientLoggedIn()
		{
			return _sessionTicket != null;
		}

		/// <summary>
		/// Ends the session at once.
		/// </summary>
		public static void Logout()
		{
			_playFabId = null;
			_sessionTicket = null;
		}

		/// <summary>
		/// Creates an account and logs it in. Fields that break the rules (username 3-20 characters,
		/// a valid email address, password 6-100 characters) answer InvalidParams with ErrorDetails
		/// keyed "Username", "Email", "Password"; a taken username or email answers
		/// UsernameNotAvailable or EmailAddressNotAvailable.
		/// </summary>
		public static void RegisterPlayFabUser(RegisterPlayFabUserRequest request, Action<RegisterPlayFabUserResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			PlugInStandIns.NextFrame.Run(() =>
			{
				PlayFabError invalid = new PlayFabError { Error = PlayFabErrorCode.InvalidParams, ErrorMessage = "Invalid input parameters" };
				if (!_LengthWithin(request.Username, _USERNAME_MIN_LENGTH, _USERNAME_MAX_LENGTH))
				{
					invalid.ErrorDetails["Username"] = new List<string> { "The username must have 3 to 20 characters." };
				}
				if ((request.RequireBothUsernameAndEmail == true || !string.IsNullOrEmpty(request.Email)) && !_IsEmail(request.Email))
				{
					invalid.ErrorDetails["Email"] = new List<string> { "The email address is not valid." };
				}
				if (!_LengthWithin(request.Password, _PASSWORD_MIN_LENGTH, _PASSWORD_MAX_LENGTH))
				{
					invalid.ErrorDetails["Password"] = new List<string> { "The password must have 6 to 100 characters." };
				}
				if (invalid.ErrorDetails.Count > 0)
				{
					_Fail("RegisterPlayFabUser", errorCallback, invalid);
					return;
				}

				AccountsFile accounts = AccountsFile.Load();
				if (accounts.FindByUsername(request.Username) != null)
				{
					_Fail("RegisterPlayFabUser", errorCallback, PlayFabErrorCode.UsernameNotAvailable, "The username is taken.", null);
					return;
				}
				if (!string.IsNullOrEmpty(request.Email) && accounts.FindByEmail(request.Email) != null)
				{
					_Fail("RegisterPlayFabUser", errorCallback, PlayFabErrorCode.EmailAddressNotAvailable, "The email address is taken.", null);
					return;
				}

				AccountRecord account = new AccountRecord
				{
					PlayFabId = accounts.NewPlayFabId(),
					Username = request.Username,
					Email = string.IsNullOrEmpty(request.Email) ? null : request.Email,
					Created = DateTime.UtcNow
				};
				account.SetPassword(request.Password);
				accounts.Accounts.Add(account);
				accounts.Save();

				_StartSession(account);
				Debug.Log("[PlayFab] registered account " + account.PlayFabId + " (" + account.Username + ")");
				if (resultCallback != null)
				{
					resultCallback(new RegisterPlayFabUserResult { PlayFabId = _playFabId, SessionTicket = _sessionTicket, Username = account.Username });
				}
			});
		}

		/// <summary>
		/// Logs in by email address and password. A malformed or unknown address answers
		/// InvalidParams keyed "Email"; a malformed or wrong password, InvalidParams keyed
		/// "Password".
		/// </summary>
		public static void LoginWithEmailAddress(LoginWithEmailAddressRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			PlugInStandIns.NextFrame.Run(() =>
			{
				if (!_IsEmail(request.Email))
				{
					_Fail("LoginWithEmailAddress", errorCallback, PlayFabErrorCode.InvalidParams, "Invalid input parameters", "Email", "The email address is not valid.");
					return;
				}
				if (!_LengthWithin(request.Password, _PASSWORD_MIN_LENGTH, _PASSWORD_MAX_LENGTH))
				{
					_Fail("LoginWithEmailAddress", errorCallback, PlayFabErrorCode.InvalidParams, "Invalid input parameters", "Password", "The password must have 6 to 100 characters.");
					return;
				}
				AccountRecord account = AccountsFile.Load().FindByEmail(request.Email);
				if (account == null)
				{
					_Fail("LoginWithEmailAddress", errorCallback, PlayFabErrorCode.InvalidParams, "Invalid email address or password", "Email", "No account has this email address.");
					return;
				}
				_LogIn("LoginWithEmailAddress", account, request.Password, resultCallback, errorCallback);
			});
		}

		/// <summary>
		/// Logs in by username and password. A malformed or unknown username answers InvalidParams
		/// keyed "Username"; a malformed or wrong password, InvalidParams keyed "Password".
		/// </summary>
		public static void LoginWithPlayFab(LoginWithPlayFabRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			PlugInStandIns.NextFrame.Run(() =>
			{
				if (!_LengthWithin(request.Username, _USERNAME_MIN_LENGTH, _USERNAME_MAX_LENGTH))
				{
					_Fail("LoginWithPlayFab", errorCallback, PlayFabErrorCode.InvalidParams, "Invalid input parameters", "Username", "The username must have 3 to 20 characters.");
					return;
				}
				if (!_LengthWithin(request.Password, _PASSWORD_MIN_LENGTH, _PASSWORD_MAX_LENGTH))
				{
					_Fail("LoginWithPlayFab", errorCallback, PlayFabErrorCode.InvalidParams, "Invalid input parameters", "Password", "The password must have 6 to 100 characters.");
					return;
				}
				AccountRecord account = AccountsFile.Load().FindByUsername(request.Username);
				if (account == null)
				{
					_Fail("LoginWithPlayFab", errorCallback, PlayFabErrorCode.InvalidParams, "Invalid username or password", "Username", "No account has this username.");
					return;
				}
				_LogIn("LoginWithPlayFab", account, request.Password, resultCallback, errorCallback);
			});
		}

		/// <summary>
		/// Logs in the account linked to the Facebook user whose current token this is, made at its
		/// first log-in (named as the Facebook user); any other token answers InvalidFacebookToken.
		/// </summary>
		public static void LoginWithFacebook(LoginWithFacebookRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			PlugInStandIns.NextFrame.Run(() =>
			{
				AccessToken token = AccessToken.CurrentAccessToken;
				if (token == null || token.TokenString != request.AccessToken)
				{
					_Fail("LoginWithFacebook", errorCallback, PlayFabErrorCode.InvalidFacebookToken, "The Facebook token is not valid", null);
					return;
				}
				AccountsFile accounts = AccountsFile.Load();
				AccountRecord account = accounts.Accounts.Find(other => other.FacebookId == token.UserId);
				bool created = account == null;
				if (created)
				{
					account = new AccountRecord { PlayFabId = accounts.NewPlayFabId(), FacebookId = token.UserId, FacebookName = FB.UserName, Created = DateTime.UtcNow };
					accounts.Accounts.Add(account);
					accounts.Save();
				}
				_StartSession(account);
				Debug.Log("[PlayFab] LoginWithFacebook: logged in " + account.PlayFabId + " (" + account.FacebookName + (created ? ", new account" : string.Empty) + ")");
				if (resultCallback != null)
				{
					resultCallback(new LoginResult { PlayFabId = _playFabId, SessionTicket = _sessionTicket, NewlyCreated = created });
				}
			});
		}

		/// <summary>
		/// For an address that has an account, writes to the log the line that stands for the
		/// recovery email (nothing is sent) and answers success; otherwise InvalidEmailAddress.
		/// </summary>
		public static void SendAccountRecoveryEmail(SendAccountRecoveryEmailRequest request, Action<SendAccountRecoveryEmailResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			PlugInStandIns.NextFrame.Run(() =>
			{
				AccountRecord account = _IsEmail(request.Email) ? AccountsFile.Load().FindByEmail(request.Email) : null;
				if (account == null)
				{
					_Fail("SendAccountRecoveryEmail", errorCallback, PlayFabErrorCode.InvalidEmailAddress, "No account has this email address.", "Email", "No account has this email address.");
					return;
				}
				Debug.Log("[PlayFab] account recovery email for " + account.Username + " to " + account.Email + " (not sent: no mail on this machine)");
				if (resultCallback != null)
				{
					resultCallback(new SendAccountRecoveryEmailResult());
				}
			});
		}

		/// <summary>
		/// Linking is not kept here (the game never links): answers NotAuthenticated when logged
		/// out, else InvalidFacebookToken.
		/// </summary>
		public static void LinkFacebookAccount(LinkFacebookAccountRequest request, Action<LinkFacebookAccountResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			PlugInStandIns.NextFrame.Run(() =>
			{
				if (!_CheckLoggedIn("LinkFacebookAccount", errorCallback))
				{
					return;
				}
				_Fail("LinkFacebookAccount", errorCallback, PlayFabErrorCode.InvalidFacebookToken, "Facebook is not available on this machine", null);
			});
		}

		/// <summary>
		/// Answers a local URL (nothing listens there; RunCloudScript answers the calls).
		/// </summary>
		public static void GetCloudScriptUrl(GetCloudScriptUrlRequest request, Action<GetCloudScriptUrlResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			PlugInStandIns.NextFrame.Run(() =>
			{
				if (!_CheckLoggedIn("GetCloudScriptUrl", errorCallback))
				{
					return;
				}
				if (resultCallback != null)
				{
					resultCallback(new GetCloudScriptUrlResult());
				}
			});
		}

		/// <summary>
		/// Runs the CloudScript action for the logged-in account (see CloudScript) and keeps what it
		/// changed. An action not here, or a contest action without the contests file, answers
		/// UnknownError. Logged out, all answer NotAuthenticated.
		/// </summary>
		public static void RunCloudScript(RunCloudScriptRequest request, Action<RunCloudScriptResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			PlugInStandIns.NextFrame.Run(() =>
			{
				if (!_CheckLoggedIn("RunCloudScript " + request.ActionId, errorCallback))
				{
					return;
				}
				AccountsFile accounts = AccountsFile.Load();
				AccountRecord account = accounts.FindById(_playFabId);
				if (account == null)
				{
					// The account left the file while logged in (the file was removed).
					Logout();
					_CheckLoggedIn("RunCloudScript " + request.ActionId, errorCallback);
					return;
				}
				object results = CloudScript.Run(request.ActionId, request.Params != null ? JObject.FromObject(request.Params) : new JObject(), accounts, account);
				if (results == null)
				{
					_Fail("RunCloudScript " + request.ActionId, errorCallback, PlayFabErrorCode.UnknownError, _CLOUD_SCRIPT_UNAVAILABLE, "CloudScript", _CLOUD_SCRIPT_UNAVAILABLE);
					return;
				}
				accounts.Save();
				if (resultCallback != null)
				{
					resultCallback(new RunCloudScriptResult { Results = results });
				}
			});
		}

		/// <summary>
		/// Stores the given keys in the logged-in account's data (in the accounts file) with the
		/// request's permission (Private when none).
		/// </summary>
		public static void UpdateUserData(UpdateUserDataRequest request, Action<UpdateUserDataResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			PlugInStandIns.NextFrame.Run(() =>
			{
				if (!_CheckLoggedIn("UpdateUserData", errorCallback))
				{
					return;
				}
				AccountsFile accounts = AccountsFile.Load();
				AccountRecord account = accounts.FindById(_playFabId);
				if (account == null)
				{
					// The account left the file while logged in (the file was removed).
					Logout();
					_CheckLoggedIn("UpdateUserData", errorCallback);
					return;
				}
				if (request.Data != null)
				{
					foreach (KeyValuePair<string, string> entry in request.Data)
					{
						account.Data[entry.Key] = new UserDataRecord
						{
							Value = entry.Value,
							LastUpdated = DateTime.UtcNow,
							Permission = request.Permission ?? UserDataPermission.Private
						};
					}
				}
				accounts.Save();
				if (resultCallback != null)
				{
					resultCallback(new UpdateUserDataResult());
				}
			});
		}

		/// <summary>
		/// Ends the session and forgets the error handler and title (PlugInHost.Reset).
		/// </summary>
		internal static void ResetStandIn()
		{
			Logout();
			PlayFabSettings.Clear();
		}

		private static void _LogIn(string call, AccountRecord account, string password, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			if (!account.PasswordMatches(password))
			{
				_Fail(call, errorCallback, PlayFabErrorCode.InvalidParams, "Invalid username, email address or password", "Password", "The password is wrong.");
				return;
			}
			_StartSession(account);
			Debug.Log("[PlayFab] " + call + ": logged in " + account.PlayFabId + " (" + account.Username + ")");
			if (resultCallback != null)
			{
				resultCallback(new LoginResult { PlayFabId = _playFabId, SessionTicket = _sessionTicket, NewlyCreated = false });
			}
		}

		private static void _StartSession(AccountRecord account)
		{
			_playFabId = account.PlayFabId;
			_sessionTicket = account.PlayFabId + "-" + Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
		}

		/// <summary>
		/// True when logged in; otherwise answers NotAuthenticated and returns false.
		/// </summary>
		private static bool _CheckLoggedIn(string call, Action<PlayFabError> errorCallback)
		{
			if (IsClientLoggedIn())
			{
				return true;
			}
			_Fail(call, errorCallback, PlayFabErrorCode.NotAuthenticated, "Not logged in", null);
			return false;
		}

		private static void _Fail(string call, Action<PlayFabError> errorCallback, PlayFabErrorCode code, string message, string detailKey, string detail = null)
		{
			PlayFabError error = new PlayFabError { Error = code, ErrorMessage = message };
			if (detailKey != null)
			{
				error.ErrorDetails[detailKey] = new List<string> { detail };
			}
			_Fail(call, errorCallback, error);
		}

		private static void _Fail(string call, Action<PlayFabError> errorCallback, PlayFabError error)
		{
			Debug.Log("[PlayFab] " + call + ": " + error.Error + ": " + error.ErrorMessage
				+ (error.ErrorDetails.Count > 0 ? " (" + string.Join(", ", error.ErrorDetails.Keys) + ")" : string.Empty));
			PlayFabSettings.RaiseGlobalError(error);
			if (errorCallback != null)
			{
				errorCallback(error);
			}
		}

		private static bool _LengthWithin(string text, int min, int max)
		{
			return text != null && text.Length >= min && text.Length <= max;
		}

		private static bool _IsEmail(string text)
		{
			return text != null && _emailPattern.IsMatch(text);
		}
	}
}
