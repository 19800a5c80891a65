/*
 * Base for popups with a header and a message: _InitChildReferences finds both Text components by
 * path, and _SetDialogPopupContent writes the title and message into them.
 */
using UnityEngine;
using UnityEngine.UI;

public class DialogPopup : Popup
{
	protected Text _headerText;
	protected Text _messageText;
	
	protected override void _InitChildReferences()
	{
		base._InitChildReferences();
		
		_headerText = transform.Find("HeaderPanel/HeaderText").GetComponent<Text>();
		_messageText = transform.Find(_CONTENT_PANEL+"/MessageText").GetComponent<Text>();
	}
	
	protected virtual void _SetDialogPopupContent(string title, string message)
	{
		_headerText.text = title;
		_messageText.text = message;
	}
}
