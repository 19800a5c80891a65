/*
 * Yes/no dialog built on DialogPopup that reports the player's choice through OnConfirmed or
 * OnCancelled. The button handlers and GoBack only record the choice in _confirmed and call Close.
 * The matching event is raised later, when the close animation completes, and the flag is then
 * reset so a reused instance starts out as a cancel.
 */
using UnityEngine;
using UnityEngine.UI;

public class ConfirmPopup : DialogPopup
{
	private const string _DEFAULT_CANCEL_BUTTON_TEXT = "Cancel";
	private const string _DEFAULT_CONFIRM_BUTTON_TEXT = "OK";
	
	public delegate void PopupEvent(Popup popup);
	public event PopupEvent OnConfirmed;
	public event PopupEvent OnCancelled;
	
	/// <summary>
	/// Set by the button handlers and read in _HandleCloseAnimationCompleted; false means cancel.
	/// </summary>
	protected bool _confirmed;
	
	protected Text _cancelButtonText;
	protected Text _confirmButtonText;
	
	public override void Init()
	{
		base.Init();
		_confirmed = false;
	}
	
	protected override void _InitChildReferences()
	{
		base._InitChildReferences();
		
		_cancelButtonText = transform.Find("ContentPanel/CancelButton/Text").GetComponent<Text>();
		_confirmButtonText = transform.Find("ContentPanel/ConfirmButton/Text").GetComponent<Text>();
	}
	
	public virtual void SetConfirmPopupContent(string title, string message, string cancelButtonText = _DEFAULT_CANCEL_BUTTON_TEXT, string confirmButtonText = _DEFAULT_CONFIRM_BUTTON_TEXT)
	{
		_SetDialogPopupContent(title, message);
		_cancelButtonText.text = cancelButtonText;
		_confirmButtonText.text = confirmButtonText;
	}
	
	/// <summary>
	/// Back navigation counts as a cancel, so OnCancelled fires.
	/// </summary>
	public override void GoBack()
	{
		HandleCancelButtonClicked();
	}
	
	// -------------------------------------------
	// Event Handlers
	// -------------------------------------------
	public void HandleCancelButtonClicked()
	{
		_confirmed = false;
		Close();
	}
	
	public void HandleConfirmButtonClicked()
	{
		_confirmed = true;
		Close();
	}
	
	protected override void _HandleCloseAnimationCompleted()
	{
		base._HandleCloseAnimationCompleted();
		
		if(_confirmed)
		{
			if(OnConfirmed != null)
			{
				OnConfirmed(this);
			}
		}
		else
		{
			if(OnCancelled != null)
			{
				OnCancelled(this);
			}
		}
		_confirmed = false;
	}
}
