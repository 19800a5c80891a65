/*
 * Asks the player for an email address and saves it as the "Email" user data entry through
 * PlayFabServerManager. Submitting blocks interaction and checks the address format locally. It
 * then either sends the update or reports InvalidEmailAddress, and both paths end in
 * _HandlerSubmitEmail. That handler restores interaction and closes on success, or shows a
 * localized alert for the error. It is subscribed to OnUpdateUserData only between the open and
 * close animations completing.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public class EmailPopup : Popup
{
	private Text _headerText;
	private Text _messageText;
	private Text _emailText;
	
	private InputField _emailInputField;
	
	private Button _submitButton;
	private Text _submitButtonText;
	
	private Button _cancelButton;
	private Text _cancelButtonText;

	protected override void _InitChildReferences()
	{
		base._InitChildReferences();

		_headerText = transform.Find("HeaderPanel/HeaderText").GetComponent<Text>();
		_messageText = transform.Find(_CONTENT_PANEL+"/MessageText").GetComponent<Text>();
		_emailText = transform.Find(_CONTENT_PANEL+"/EmailText").GetComponent<Text>();
		
		_emailInputField = transform.Find(_CONTENT_PANEL+"/EmailInputField").GetComponent<InputField>();
		
		_submitButton = transform.Find(_CONTENT_PANEL+"/ButtonsPanel/SubmitButton").GetComponent<Button>();
		_submitButtonText = _submitButton.transform.Find("Text").GetComponent<Text>();
		
		_cancelButton = transform.Find(_CONTENT_PANEL+"/ButtonsPanel/CancelButton").GetComponent<Button>();
		_cancelButtonText = _cancelButton.transform.Find("Text").GetComponent<Text>();
	}
	
	public void SetEmailPopupContent()
	{
		_headerText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Email required");
		_messageText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Contest email required message");
		_emailText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Email");
		
		_submitButtonText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Submit").ToUpper();
		_cancelButtonText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Cancel").ToUpper();
	}
	
	public override void GoBack()
	{
		Close();
	}
	
	protected override void _HandleOpenAnimationCompleted()
	{
		base._HandleOpenAnimationCompleted();
		
		// Subscribing here means server results reach this popup only while it is fully open, and
		// the matching unsubscribe on close stops a closed popup from reacting.
		Singleton<PlayFabServerManager>.Instance.OnUpdateUserData += _HandlerSubmitEmail;
	}
	
	protected override void _HandleCloseAnimationCompleted()
	{
		base._HandleCloseAnimationCompleted();

		Singleton<PlayFabServerManager>.Instance.OnUpdateUserData -= _HandlerSubmitEmail;
	}
	
	public void HandleCancelButton()
	{
		GoBack();
	}
	
	public void HandleSubmitEmailButton()
	{
		Singleton<ViewsManager>.Instance.DisableInteraction(true);
				
		if(System.Text.RegularExpressions.Regex.IsMatch(_emailInputField.text, "^.+@.+\\..+$"))
		{
			Dictionary<string, string> newUserData = new Dictionary<string, string>();
			newUserData.Add("Email", _emailInputField.text);
			Singleton<PlayFabServerManager>.Instance.UpdateUserData(newUserData, true);
		}
		else
		{
			// Calling the handler directly reuses its alert and re-enables the interaction
			// disabled above.
			_HandlerSubmitEmail(PlayFab.PlayFabErrorCode.InvalidEmailAddress);
		}
	}

	private void _HandlerSubmitEmail(PlayFab.PlayFabErrorCode errorCode)
	{
		Singleton<ViewsManager>.Instance.EnableInteraction();

		// Codes not matched by the checks below, including unknown failures, fall through to the
		// connection error alert.
		if(errorCode == PlayFab.PlayFabErrorCode.Success)
		{
			Close();
		}
		else if(errorCode == PlayFab.PlayFabErrorCode.InvalidParams)
		{
			Singleton<ViewsManager>.Instance.ShowAlertPopup("Invalid input", "Invalid input message", "OK", true);
		}
		else if(errorCode == PlayFab.PlayFabErrorCode.EmailAddressNotAvailable)
		{
			Singleton<ViewsManager>.Instance.ShowAlertPopup("Email not available title", "Email not available message", "OK", true);
		}
		else if(errorCode == PlayFab.PlayFabErrorCode.InvalidEmailAddress)
		{
			Singleton<ViewsManager>.Instance.ShowAlertPopup("Invalid email title", "Invalid email message", "OK", true);
		}
		else
		{ 
			Singleton<ViewsManager>.Instance.ShowAlertPopup("Connection error popup title", "Connection error popup message", "OK", true);
		}
	}
}
