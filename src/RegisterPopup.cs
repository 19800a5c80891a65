/*
 * Runs a sign-up form for a game server account. SetRegisterPopupContent fills the labels from
 * language texts and clears every entry. The sex and opt-in buttons change _sex and _agree, and
 * their markers always follow those fields. Submit checks the entries locally, then blocks input
 * and calls PlayFabServerManager.RegisterPlayFabUser. The answer comes back through
 * OnRegisterPlayFabUser, which this popup listens to only from the end of its open animation to
 * the end of its close animation; _HandleRegister lets input through again and then either closes
 * the popup or shows an alert.
 */
using UnityEngine;
using UnityEngine.UI;
using PlayFab;
using System.Text.RegularExpressions;

/// <summary>
/// Registers a game server account (username, email address, password, sex, age and the opt-in
/// to news), which logs the player in, and closes once that succeeded. The entries are checked
/// here against the rules the error texts state before anything is sent.
/// </summary>
public class RegisterPopup : Popup
{
	/// <summary>
	/// Both length limits are inclusive: a 3-character username passes and a 2-character one fails;
	/// a 20-character one passes and a 21-character one fails.
	/// </summary>
	private const int _USERNAME_MIN_LENGTH = 3;
	private const int _USERNAME_MAX_LENGTH = 20;
	/// <summary>
	/// Password limits are also inclusive: 6 to 30 characters pass.
	/// </summary>
	private const int _PASSWORD_MIN_LENGTH = 6;
	private const int _PASSWORD_MAX_LENGTH = 30;
	/// <summary>
	/// These codes are what _sex holds and what is sent to the server.
	/// </summary>
	private const string _MALE = "m";
	private const string _FEMALE = "f";

	private Text _headerText;
	private Text _usernameText;
	private InputField _usernameInputField;
	private Text _emailText;
	private InputField _emailInputField;
	private Text _passwordText;
	private InputField _passwordInputField;
	private Text _repeatPasswordText;
	private InputField _repeatPasswordInputField;
	private Text _sexText;
	private GameObject _maleSelected;
	private GameObject _femaleSelected;
	private Text _ageText;
	private InputField _ageInputField;
	private GameObject _agreeCheckmark;
	private Text _agreeText;

	private Text _submitButtonText;
	private Text _cancelButtonText;

	/// <summary>
	/// "m", "f", or empty while none is chosen.
	/// </summary>
	private string _sex;
	/// <summary>
	/// Sent as the news opt-in; each click on the agree button flips it.
	/// </summary>
	private bool _agree;

	/// <summary>
	/// Each path must exist under this popup; for a missing child, Find returns null and the next
	/// call throws NullReferenceException.
	/// </summary>
	protected override void _InitChildReferences()
	{
		base._InitChildReferences();

		_headerText = transform.Find("HeaderPanel/HeaderText").GetComponent<Text>();

		_usernameText = transform.Find(_CONTENT_PANEL+"/UsernameText").GetComponent<Text>();
		_usernameInputField = transform.Find(_CONTENT_PANEL+"/UsernameInputField").GetComponent<InputField>();
		_emailText = transform.Find(_CONTENT_PANEL+"/EmailText").GetComponent<Text>();
		_emailInputField = transform.Find(_CONTENT_PANEL+"/EmailInputField").GetComponent<InputField>();
		_passwordText = transform.Find(_CONTENT_PANEL+"/PasswordText").GetComponent<Text>();
		_passwordInputField = transform.Find(_CONTENT_PANEL+"/PasswordInputField").GetComponent<InputField>();
		_repeatPasswordText = transform.Find(_CONTENT_PANEL+"/RepeatPasswordText").GetComponent<Text>();
		_repeatPasswordInputField = transform.Find(_CONTENT_PANEL+"/RepeatPasswordInputField").GetComponent<InputField>();

		_sexText = transform.Find(_CONTENT_PANEL+"/SexText").GetComponent<Text>();
		_maleSelected = transform.Find(_CONTENT_PANEL+"/SexPanel/MaleButton/Selected").gameObject;
		_femaleSelected = transform.Find(_CONTENT_PANEL+"/SexPanel/FemaleButton/Selected").gameObject;
		_ageText = transform.Find(_CONTENT_PANEL+"/AgeText").GetComponent<Text>();
		_ageInputField = transform.Find(_CONTENT_PANEL+"/AgeInputField").GetComponent<InputField>();

		_agreeCheckmark = transform.Find(_CONTENT_PANEL+"/AgreeButton/Checkbox/Checkmark").gameObject;
		_agreeText = transform.Find(_CONTENT_PANEL+"/AgreeButton/Text").GetComponent<Text>();

		_submitButtonText = transform.Find(_CONTENT_PANEL+"/ButtonsPanel/SubmitButton/Text").GetComponent<Text>();
		_cancelButtonText = transform.Find(_CONTENT_PANEL+"/ButtonsPanel/CancelButton/Text").GetComponent<Text>();
	}

	/// <summary>
	/// Shows an empty form: no sex chosen, the opt-in unticked.
	/// </summary>
	public void SetRegisterPopupContent()
	{
		LanguageManager languageManager = Singleton<LanguageManager>.Instance;

		_headerText.text = languageManager.GetLanguageText("Register");
		_usernameText.text = languageManager.GetLanguageText("Username");
		_emailText.text = languageManager.GetLanguageText("Email");
		_passwordText.text = languageManager.GetLanguageText("Password");
		_repeatPasswordText.text = languageManager.GetLanguageText("Repeat password");
		_sexText.text = languageManager.GetLanguageText("Sex");
		_ageText.text = languageManager.GetLanguageText("Age");
		_agreeText.text = languageManager.GetLanguageText("I agree text");

		_submitButtonText.text = languageManager.GetLanguageText("Register").ToUpper();
		_cancelButtonText.text = languageManager.GetLanguageText("Cancel").ToUpper();

		// Clearing the fields means nothing typed before this call is shown or submitted.
		_usernameInputField.text = string.Empty;
		_emailInputField.text = string.Empty;
		_passwordInputField.text = string.Empty;
		_repeatPasswordInputField.text = string.Empty;
		_ageInputField.text = string.Empty;
		// An empty string matches neither code, so both markers are hidden and submit shows the
		// "No sex" alert until one is chosen.
		_SetSex(string.Empty);
		_SetAgree(false);
	}

	public override void GoBack()
	{
		Close();
	}

	protected override void _HandleOpenAnimationCompleted()
	{
		base._HandleOpenAnimationCompleted();

		// Subscribed only while open, as EmailPopup does for its save.
		Singleton<PlayFabServerManager>.Instance.OnRegisterPlayFabUser += _HandleRegister;
	}

	/// <summary>
	/// Removing the handler here also keeps it from being added twice on the next opening.
	/// </summary>
	protected override void _HandleCloseAnimationCompleted()
	{
		base._HandleCloseAnimationCompleted();

		Singleton<PlayFabServerManager>.Instance.OnRegisterPlayFabUser -= _HandleRegister;
	}

	/// <summary>
	/// Any string other than the two codes hides both markers.
	/// </summary>
	private void _SetSex(string sex)
	{
		_sex = sex;
		_maleSelected.SetActive(_sex == _MALE);
		_femaleSelected.SetActive(_sex == _FEMALE);
	}

	private void _SetAgree(bool agree)
	{
		_agree = agree;
		_agreeCheckmark.SetActive(_agree);
	}

	// -------------------------------------------
	// Button handlers
	// -------------------------------------------
	public void HandleMaleButtonClicked()
	{
		_SetSex(_MALE);
	}

	public void HandleFemaleButtonClicked()
	{
		_SetSex(_FEMALE);
	}

	public void HandleAgreeButtonClicked()
	{
		_SetAgree(!_agree);
	}

	public void HandleCancelButtonClicked()
	{
		// Cancel goes through GoBack, so it acts just like the device Back key.
		GoBack();
	}

	/// <summary>
	/// Checks the entries in form order and shows the first fault; when all pass, registers and
	/// blocks input until the server answers.
	/// </summary>
	public void HandleSubmitButtonClicked()
	{
		string username = _usernameInputField.text;
		string email = _emailInputField.text;
		string password = _passwordInputField.text;
		int age;

		// Rejects a length outside 3 to 20 and any "@"; for example "ab" fails on length and
		// "a@bc" fails on the "@".
		if (username.Length < _USERNAME_MIN_LENGTH || username.Length > _USERNAME_MAX_LENGTH || username.Contains("@"))
		{
			_ShowAlert("Invalid username title", "Invalid username message");
		}
		else if (!Regex.IsMatch(email, RegexValidator.Email))
		{
			_ShowAlert("Invalid email title", "Invalid email message");
		}
		else if (password.Length < _PASSWORD_MIN_LENGTH || password.Length > _PASSWORD_MAX_LENGTH)
		{
			_ShowAlert("Invalid password title", "Invalid password message");
		}
		else if (password != _repeatPasswordInputField.text)
		{
			_ShowAlert("Invalid password title", "Passwords do not match message");
		}
		else if (string.IsNullOrEmpty(_sex))
		{
			_ShowAlert("No sex title", "No sex message");
		}
		else if (!int.TryParse(_ageInputField.text, out age) || age <= 0)
		{
			_ShowAlert("Invalid age title", "Invalid age message");
		}
		else
		{
			// Input stays blocked, with the spinner shown, until _HandleRegister runs.
			Singleton<ViewsManager>.Instance.DisableInteraction(true);
			Singleton<PlayFabServerManager>.Instance.RegisterPlayFabUser(username, email, password, _sex, age, _agree);
		}
	}

	// -------------------------------------------
	// Server result
	// -------------------------------------------
	/// <summary>
	/// Closes on Success; each refusal the server names gets its alert, anything else the
	/// connection error.
	/// </summary>
	private void _HandleRegister(PlayFabErrorCode errorCode)
	{
		// Input is let through before any alert opens, so the alert's button can be pressed.
		Singleton<ViewsManager>.Instance.EnableInteraction();

		switch (errorCode)
		{
			case PlayFabErrorCode.Success:
				// Closing leads to _HandleCloseAnimationCompleted, which stops listening for the
				// answer.
				Close();
			break;
			case PlayFabErrorCode.InvalidUsername:
				_ShowAlert("Invalid username title", "Invalid username message");
			break;
			case PlayFabErrorCode.InvalidEmailAddress:
				_ShowAlert("Invalid email title", "Invalid email message");
			break;
			case PlayFabErrorCode.InvalidPassword:
				_ShowAlert("Invalid password title", "Invalid password message");
			break;
			case PlayFabErrorCode.UsernameNotAvailable:
				_ShowAlert("Username not available title", "Username not available message");
			break;
			case PlayFabErrorCode.EmailAddressNotAvailable:
				_ShowAlert("Email not available title", "Email not available message");
			break;
			// When the server refuses the input without naming a field, a general invalid-input
			// alert is shown.
			case PlayFabErrorCode.InvalidParams:
				_ShowAlert("Invalid input", "Invalid input message");
			break;
			// Every other code, including connection failures, gets the connection error popup.
			default:
				Singleton<ViewsManager>.Instance.ShowConnectionErrorPopup();
			break;
		}
	}

	/// <summary>
	/// Passes localize as true, so the title, message and "OK" are all looked up as language text
	/// ids.
	/// </summary>
	private void _ShowAlert(string titleID, string messageID)
	{
		Singleton<ViewsManager>.Instance.ShowAlertPopup(titleID, messageID, "OK", true);
	}
}
