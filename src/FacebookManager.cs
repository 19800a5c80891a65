using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using PlayFab;
using Facebook.Unity;

/// <summary>
/// Wraps the Facebook SDK: sign-in with read permissions, the player's email, friend invites and
/// profile pictures. Results are reported as PlayFab error codes; a player's cancel is
/// FacebookCancelled.
/// </summary>
public class FacebookManager : Singleton<FacebookManager>
{
	public delegate void FacebookEvent();
	public delegate void FacebookResultEvent(PlayFabErrorCode errorCode);

	public event FacebookEvent OnInitComplete;
	public event FacebookResultEvent OnAddReadPermissions;
	public event FacebookResultEvent OnGetEmail;
	public event FacebookResultEvent OnInviteFacebookFriends;

	/// <summary>
	/// The email read by the last successful GetEmail; null or empty when Facebook gave none.
	/// </summary>
	public string userEmail { get; private set; }

	/// <summary>
	/// Starts the SDK; OnInitComplete is raised when it is ready.
	/// </summary>
	public override void Init()
	{
		FB.Init(_HandleInitComplete);
	}

	public bool IsLoggedIn()
	{
		return FB.IsLoggedIn;
	}

	public void Logout()
	{
		FB.LogOut();
	}

	/// <summary>
	/// Signs in with the permissions, or asks for them when already signed in. OnAddReadPermissions
	/// follows; Success does not mean every permission was granted (see ContainsPermissions). A
	/// player not logged in to PlayFab is logged in with the Facebook account first, and its result
	/// is the one reported.
	/// </summary>
	public void AddReadPermissions(HashSet<string> permissions)
	{
		FB.LogInWithReadPermissions(permissions, (FacebookResult result) =>
		{
			if (_GetErrorCode(result) == PlayFabErrorCode.Success && !Singleton<PlayFabServerManager>.Instance.IsLoggedIn())
			{
				Singleton<PlayFabServerManager>.Instance.OnLoginWithFacebook += _HandleLoginWithFacebook;
				Singleton<PlayFabServerManager>.Instance.LoginWithFacebook(GetCurrentAccessToken());
			}
			else if (OnAddReadPermissions != null)
			{
				OnAddReadPermissions(_GetErrorCode(result));
			}
		});
	}

	private void _HandleLoginWithFacebook(PlayFabErrorCode errorCode)
	{
		Singleton<PlayFabServerManager>.Instance.OnLoginWithFacebook -= _HandleLoginWithFacebook;
		if (OnAddReadPermissions != null)
		{
			OnAddReadPermissions(errorCode);
		}
	}

	/// <summary>
	/// True when the current token holds every one of the permissions.
	/// </summary>
	public bool ContainsPermissions(HashSet<string> permissions)
	{
		AccessToken accessToken = AccessToken.CurrentAccessToken;
		return accessToken != null && permissions.IsSubsetOf(accessToken.Permissions);
	}

	/// <summary>
	/// Reads the player's email into userEmail, then raises OnGetEmail.
	/// </summary>
	public void GetEmail()
	{
		FB.API("/me?fields=email", (FacebookResult result) =>
		{
			PlayFabErrorCode errorCode = _GetErrorCode(result);
			if (errorCode == PlayFabErrorCode.Success)
			{
				object email;
				userEmail = result.ResultDictionary != null && result.ResultDictionary.TryGetValue("email", out email) ? email as string : null;
			}
			if (OnGetEmail != null)
			{
				OnGetEmail(errorCode);
			}
		});
	}

	/// <summary>
	/// Opens the invite dialog with the translated title and message (the message names the player).
	/// </summary>
	public void InviteFacebookFriends()
	{
		string title = Singleton<LanguageManager>.Instance.GetLanguageText("Facebook invite friends native title");
		string message = string.Format(Singleton<LanguageManager>.Instance.GetLanguageText("Facebook invite friends native message"), Singleton<PlayFabServerManager>.Instance.GetCurrentName());
		FB.AppRequest(message, title, (FacebookResult result) =>
		{
			if (OnInviteFacebookFriends != null)
			{
				OnInviteFacebookFriends(_GetErrorCode(result));
			}
		});
	}

	/// <summary>
	/// The token string for PlayFab's Facebook login, or null when not signed in.
	/// </summary>
	public string GetCurrentAccessToken()
	{
		AccessToken accessToken = AccessToken.CurrentAccessToken;
		return accessToken != null ? accessToken.TokenString : null;
	}

	/// <summary>
	/// The signed-in player's Facebook id, or null when not signed in.
	/// </summary>
	public string GetFacebookId()
	{
		AccessToken accessToken = AccessToken.CurrentAccessToken;
		return accessToken != null ? accessToken.UserId : null;
	}

	/// <summary>
	/// Loads the profile picture of the Facebook user into the image and shows the image once it
	/// arrives; on failure the image stays as it is.
	/// </summary>
	public void SetPicture(string id, Image image)
	{
		FB.API("/" + id + "/picture?type=square", (FacebookResult result) =>
		{
			if (_GetErrorCode(result) == PlayFabErrorCode.Success && result.Texture != null)
			{
				image.sprite = Sprite.Create(result.Texture, new Rect(0f, 0f, result.Texture.width, result.Texture.height), Vector2.zero);
				image.gameObject.SetActive(true);
			}
		});
	}

	private void _HandleInitComplete()
	{
		if (OnInitComplete != null)
		{
			OnInitComplete();
		}
	}

	private PlayFabErrorCode _GetErrorCode(FacebookResult result)
	{
		if (result.Cancelled)
		{
			return PlayFabErrorCode.FacebookCancelled;
		}
		if (!string.IsNullOrEmpty(result.Error))
		{
			return PlayFabErrorCode.UnknownError;
		}
		return PlayFabErrorCode.Success;
	}
}
