using UnityEngine;
using UnityEngine.UI;
using PlayFab;
using System.Text.RegularExpressions;

/// <summary>
/// Logs in to the game server with a username or an email address (usernames may not hold '@')
/// and a password, and closes once logged in. Its reset button turns it into the password reset
/// form, which sends the account recovery email to the address entered.
/// </summary>
public class LoginPopup : Popup
{
	private Text _headerText;
	private Text _messageText;
	private Text _usernameText;
	private InputField _usernameInputField;
	private Text _passwordText;
	private InputField _passwordInputField;

	private Button _resetPasswordButton;
	private Text _resetPasswordButtonText;

	private Text _submitButtonText;
	private Text _cancelButtonText;

	/// <summary>
	/// True while the popup shows the password reset form.
	/// </summary>
	private bool _resettingPassword;

	protected override void _InitChildReferences()
	{
		base._InitChildReferences();

		_headerText = transform.Find("HeaderPanel/HeaderText").GetComponent<Text>();
		_messageText = transform.Find(_CONTENT_PANEL+"/MessageText").GetComponent<Text>();

		_usernameText = transform.Find(_CONTENT_PANEL+"/UsernameText").GetComponent<Text>();
		_usernameInputField = transform.Find(_CONTENT_PANEL+"/UsernameInputField").GetComponent<InputField>();
		_passwordText = transform.Find(_CONTENT_PANEL+"/PasswordText").GetComponent<Text>();
		_passwordInputField = transform.Find(_CONTENT_PANEL+"/PasswordInputField").GetComponent<InputField>();

		_resetPasswordButton = transform.Find(_CONTENT_PANEL+"/ResetPasswordButton").GetComponent<Button>();
		_resetPasswordButtonText = _resetPasswordButton.transform.Find("Text").GetComponent<Text>();

		_submitButtonText = transform.Find(_CONTENT_PANEL+"/ButtonsPanel/SubmitButton/Text").GetComponent<Text>();
		_cancelButtonText = transform.Find(_CONTENT_PANEL+"/ButtonsPanel/CancelButton/Text").GetComponent<Text>();
	}

	/// <summary>
	/// Shows the login form with empty fields.
	/// </summary>
	public void SetLoginPopupContent()
	{
		_usernameInputField.text = string.Empty;
		_passwordInputField.text = string.Empty;
		_ShowLoginForm();
	}

	private void _ShowLoginForm()
	{
		_resettingPassword = false;
		LanguageManager languageManager = Singleton<LanguageManager>.Instance;

		_headerText.text = languageManager.GetLanguageText("Login");
		_messageText.gameObject.SetActive(false);
		_usernameText.text = languageManager.GetLanguageText("Username") + " / " + languageManager.GetLanguageText("Email");
		_passwordText.text = languageManager.GetLanguageText("Password");
		_passwordText.gameObject.SetActive(true);
		_passwordInputField.gameObject.SetActive(true);
		_resetPasswordButton.gameObject.SetActive(true);
		_resetPasswordButtonText.text = languageManager.GetLanguageText("Reset password");

		_submitButtonText.text = languageManager.GetLanguageText("Log in").ToUpper();
		_cancelButtonText.text = languageManager.GetLanguageText("Cancel").ToUpper();
	}

	private void _ShowResetPasswordForm()
	{
		_resettingPassword = true;
		LanguageManager languageManager = Singleton<LanguageManager>.Instance;

		_headerText.text = languageManager.GetLanguageText("Reset password");
		_messageText.text = languageManager.GetLanguageText("Reset password popup message");
		_messageText.gameObject.SetActive(true);
		_usernameText.text = languageManager.GetLanguageText("Email");
		_passwordText.gameObject.SetActive(false);
		_passwordInputField.gameObject.SetActive(false);
		_resetPasswordButton.gameObject.SetActive(false);

		_submitButtonText.text = languageManager.GetLanguageText("Submit").ToUpper();
		_cancelButtonText.text = languageManager.GetLanguageText("Cancel").ToUpper();
	}

	/// <summary>
	/// From the reset form Back returns to the login form; from the login form it closes.
	/// </summary>
	public override void GoBack()
	{
		if (_resettingPassword)
		{
			_ShowLoginForm();
		}
		else
		{
			Close();
		}
	}

	protected override void _HandleOpenAnimationCompleted()
	{
		base._HandleOpenAnimationCompleted();

		// Subscribed only while open, so the automatic login at start does not reach this popup.
		Singleton<PlayFabServerManager>.Instance.OnLoginWithEmailAddressOrUsername += _HandleLogin;
		Singleton<PlayFabServerManager>.Instance.OnSendAccountRecoveryEmail += _HandleSendAccountRecoveryEmail;
	}

	protected override void _HandleCloseAnimationCompleted()
	{
		base._HandleCloseAnimationCompleted();

		Singleton<PlayFabServerManager>.Instance.OnLoginWithEmailAddressOrUsername -= _HandleLogin;
		Singleton<PlayFabServerManager>.Instance.OnSendAccountRecoveryEmail -= _HandleSendAccountRecoveryEmail;
	}

	// -------------------------------------------
	// Button handlers
	// -------------------------------------------
	public void HandleSubmitButtonClicked()
	{
		if (_resettingPassword)
		{
			_SubmitResetPassword();
		}
		else
		{
			_SubmitLogin();
		}
	}

	public void HandleCancelButtonClicked()
	{
		GoBack();
	}

	public void HandleResetPasswordButtonClicked()
	{
		_ShowResetPasswordForm();
	}

	/// <summary>
	/// An entry that reads as an email address logs in by email, anything else by username.
	/// Input stays blocked until the server answers.
	/// </summary>
	private void _SubmitLogin()
	{
		Singleton<ViewsManager>.Instance.DisableInteraction(true);

		string username = _usernameInputField.text;
		string password = _passwordInputField.text;
		if (Regex.IsMatch(username, RegexValidator.Email))
		{
			Singleton<PlayFabServerManager>.Instance.LoginWithEmailAddress(username, password);
		}
		else
		{
			Singleton<PlayFabServerManager>.Instance.LoginWithUserName(username, password);
		}
	}

	/// <summary>
	/// A malformed address is refused here; a well-formed one goes to the server.
	/// </summary>
	private void _SubmitResetPassword()
	{
		string email = _usernameInputField.text;
		if (!Regex.IsMatch(email, RegexValidator.Email))
		{
			Singleton<ViewsManager>.Instance.ShowAlertPopup("Invalid email title", "Invalid email message", "OK", true);
			return;
		}

		Singleton<ViewsManager>.Instance.DisableInteraction(true);
		Singleton<PlayFabServerManager>.Instance.SendAccountRecoveryEmail(email);
	}

	// -------------------------------------------
	// Server results
	// -------------------------------------------
	/// <summary>
	/// Closes on Success. A wrong name, address or password gets the invalid login alert.
	/// </summary>
	private void _HandleLogin(PlayFabErrorCode errorCode)
	{
		Singleton<ViewsManager>.Instance.EnableInteraction();

		if (errorCode == PlayFabErrorCode.Success)
		{
			Close();
		}
		else if (errorCode == PlayFabErrorCode.InvalidUsername || errorCode == PlayFabErrorCode.InvalidEmailAddress || errorCode == PlayFabErrorCode.InvalidPassword)
		{
			Singleton<ViewsManager>.Instance.ShowAlertPopup("Invalid login title", "Invalid login message", "OK", true);
		}
		else if (errorCode == PlayFabErrorCode.InvalidParams)
		{
			Singleton<ViewsManager>.Instance.ShowAlertPopup("Invalid input", "Invalid input message", "OK", true);
		}
		else
		{
			Singleton<ViewsManager>.Instance.ShowConnectionErrorPopup();
		}
	}

	/// <summary>
	/// On Success says the email was sent and returns to the login form, with the address filled
	/// in. The address was checked before sending, so InvalidEmailAddress means it has no account.
	/// </summary>
	private void _HandleSendAccountRecoveryEmail(PlayFabErrorCode errorCode)
	{
		Singleton<ViewsManager>.Instance.EnableInteraction();

		if (errorCode == PlayFabErrorCode.Success)
		{
			_ShowLoginForm();
			Singleton<ViewsManager>.Instance.ShowAlertPopup("Reset password", "Reset password success message", "OK", true);
		}
		else if (errorCode == PlayFabErrorCode.InvalidEmailAddress)
		{
			Singleton<ViewsManager>.Instance.ShowAlertPopup("Unknown email title", "Unknown email message", "OK", true);
		}
		else
		{
			Singleton<ViewsManager>.Instance.ShowConnectionErrorPopup();
		}
	}
}
