/*
 * Offers register, log in and Facebook login choices when a contest needs an account. Register and
 * Log in open another popup and hide this one. When that popup closes, this one closes if the
 * player is now logged in and is shown again if not. The Facebook path requests the email read
 * permission. On success it may fetch the Facebook email and store it as the "Email" user data
 * before closing. Interaction stays disabled from the Facebook button press until the last handler
 * in that chain re-enables it.
 */
using UnityEngine;
using UnityEngine.UI;
using PlayFab;
using System;
using System.Collections.Generic;

public class LoginOptionsPopup : Popup
{
	private Text _headerText;
	private Text _loginRequiredText;
	
	private Button _registerButton;
	private Text _registerButtonText;
	
	private Button _loginButton;
	private Text _loginButtonText;
	
	private Button _facebookLoginButton;
	private Text _facebookLoginButtonText;
	
	private Button _cancelButton;
	private Text _cancelButtonText;
	
	protected override void _InitChildReferences()
	{
		base._InitChildReferences();
		
		_headerText = transform.Find("HeaderPanel/HeaderText").GetComponent<Text>();
		_loginRequiredText = transform.Find(_CONTENT_PANEL+"/LoginRequiredText").GetComponent<Text>();
		
		_registerButton = transform.Find(_CONTENT_PANEL+"/RegisterButton").GetComponent<Button>();
		_registerButtonText = _registerButton.transform.Find("Text").GetComponent<Text>();
		
		_loginButton = transform.Find(_CONTENT_PANEL+"/LoginButton").GetComponent<Button>();
		_loginButtonText = _loginButton.transform.Find("Text").GetComponent<Text>();
		
		_facebookLoginButton = transform.Find(_CONTENT_PANEL+"/FacebookLoginButton").GetComponent<Button>();
		_facebookLoginButtonText = _facebookLoginButton.transform.Find("Text").GetComponent<Text>();
		
		_cancelButton = transform.Find(_CONTENT_PANEL+"/CancelButton").GetComponent<Button>();
		_cancelButtonText = _cancelButton.transform.Find("Text").GetComponent<Text>();
	}
	
	public void SetLoginOptionsPopupContent()
	{
		_headerText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Login");
		_loginRequiredText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Contest login required message");
		
		_registerButtonText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Register").ToUpper();
		_loginButtonText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Log in").ToUpper();
		_facebookLoginButtonText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Log in with Facebook").ToUpper();
		_cancelButtonText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Cancel").ToUpper();
	}
	
	protected override void _HandleOpenAnimationCompleted()
	{
		base._HandleOpenAnimationCompleted();
		
		// OnAddReadPermissions is subscribed only while this popup is open, so the permission
		// result reaches _HandleFacebookLogin only then.
		Singleton<FacebookManager>.Instance.OnAddReadPermissions += _HandleFacebookLogin;
	}
	
	protected override void _HandleCloseAnimationCompleted()
	{
		base._HandleCloseAnimationCompleted();
		
		Singleton<FacebookManager>.Instance.OnAddReadPermissions -= _HandleFacebookLogin;
	}
	
	public override void GoBack()
	{
		Close();
	}
	
	public void HandleRegisterButtonClicked()
	{
		RegisterPopup registerPopup = Singleton<PopupsManager>.Instance.GetPopupInstance(REGISTER_POPUP) as RegisterPopup;
		registerPopup.SetRegisterPopupContent();
		// The handler unsubscribes itself on the first close, so each click adds one subscription
		// that lasts for a single opening.
		registerPopup.OnCloseCompleted += _HandleRegisterPopupClosed;
		registerPopup.Open(false);
		// Hides this popup instead of closing it, so _HandleRegisterPopupClosed can show it again.
		gameObject.SetActive(false);
	}
	
	public void HandleLoginButtonClicked()
	{
		LoginPopup loginPopup =Singleton<PopupsManager>.Instance.GetPopupInstance(LOGIN_POPUP) as LoginPopup;
		loginPopup.SetLoginPopupContent();
		loginPopup.OnCloseCompleted += _HandleLoginPopupClosed;
		loginPopup.Open(false);
		gameObject.SetActive(false);
	}
	
	public void HandleFacebookLoginButtonClicked()
	{
		Singleton<ViewsManager>.Instance.DisableInteraction(true);
		
		HashSet<string> permissions = new HashSet<string>();
		permissions.Add("email");
		// The result is delivered to _HandleFacebookLogin through OnAddReadPermissions.
		Singleton<FacebookManager>.Instance.AddReadPermissions(permissions);
	}

	public void HandleCancelButtonClicked()
	{
		GoBack();
	}

	public void _HandleFacebookLogin(PlayFabErrorCode errorCode)
	{
		if(errorCode == PlayFabErrorCode.Success)
		{
			// An email already stored on the server ends the flow. Otherwise the Facebook email is
			// fetched only if the email permission was actually granted, and without it the popup
			// closes anyway.
			if(string.IsNullOrEmpty(Singleton<PlayFabServerManager>.Instance.GetCurrentEmail()))
			{
				HashSet<string> permissions = new HashSet<string>();
				permissions.Add("email");
				if(Singleton<FacebookManager>.Instance.ContainsPermissions(permissions))
				{
					Singleton<FacebookManager>.Instance.OnGetEmail += _HandleGetFacebookEmail;
					Singleton<FacebookManager>.Instance.GetEmail();
				}
				else
				{
					Singleton<ViewsManager>.Instance.EnableInteraction();
					Close();
				}
			}
			else
			{
				Singleton<ViewsManager>.Instance.EnableInteraction();
				Close();
			}
		}
		else if(errorCode == PlayFabErrorCode.FacebookCancelled)
		{
			Singleton<ViewsManager>.Instance.EnableInteraction();
		}
		else
		{
			Singleton<ViewsManager>.Instance.ShowAlertPopup("Facebook invite friends error popup title", "Facebook invite friends error popup message", "OK", true);
			Singleton<ViewsManager>.Instance.EnableInteraction();
		}
	}

	private void _HandleGetFacebookEmail(PlayFabErrorCode errorCode)
	{
		// Unsubscribes first, so the handler runs once per GetEmail request.
		Singleton<FacebookManager>.Instance.OnGetEmail -= _HandleGetFacebookEmail;
		
		// An empty email counts as a failure, and the popup then closes without saving anything.
		if(errorCode == PlayFabErrorCode.Success && !string.IsNullOrEmpty(Singleton<FacebookManager>.Instance.userEmail))
		{
			Dictionary<string, string> newUserData = new Dictionary<string, string>();
			newUserData.Add("Email", Singleton<FacebookManager>.Instance.userEmail);

			Singleton<PlayFabServerManager>.Instance.OnUpdateUserData += _HandleUpdateUserDataEmail;
			Singleton<PlayFabServerManager>.Instance.UpdateUserData(newUserData, true);
		}
		else
		{
			Singleton<ViewsManager>.Instance.EnableInteraction();
			Close();
		}		
	}

	private void _HandleUpdateUserDataEmail(PlayFabErrorCode errorCode)
	{
		// The update's error code is ignored, so the popup closes whether or not the email was
		// saved.
		Singleton<PlayFabServerManager>.Instance.OnUpdateUserData -= _HandleUpdateUserDataEmail;
		
		Singleton<ViewsManager>.Instance.EnableInteraction();
		Close();
	}

	public void _HandleRegisterPopupClosed(Popup popup)
	{
		popup.OnCloseCompleted -= _HandleRegisterPopupClosed;
		
		// IsLoggedIn decides the outcome, so a child popup closed by cancel shows this one again.
		if(Singleton<PlayFabServerManager>.Instance.IsLoggedIn())
		{
			Close();
		}
		else
		{
			gameObject.SetActive(true);
		}
	}

	public void _HandleLoginPopupClosed(Popup popup)
	{
		// Same flow as _HandleRegisterPopupClosed, for the login popup.
		popup.OnCloseCompleted -= _HandleLoginPopupClosed;
		
		if(Singleton<PlayFabServerManager>.Instance.IsLoggedIn())
		{
			Close();
		}
		else
		{
			gameObject.SetActive(true);
		}
	}
}
