/*
 * Shows a popup with a title, a message and one close button whose label defaults to "OK".
 * Pressing the button or going back both close it.
 */
using UnityEngine;
using UnityEngine.UI;

public class AlertPopup : DialogPopup 
{
    private const string _DEFAULT_CLOSE_BUTTON_TEXT = "OK";

    protected Text _closeButtonText;
    
    protected override void _InitChildReferences()
    {
        base._InitChildReferences();

        // The path is relative to this popup, so this hierarchy must keep
        // ContentPanel/CloseButton/Text under the popup.
        _closeButtonText = transform.Find("ContentPanel/CloseButton/Text").GetComponent<Text>();
    }

    public virtual void SetAlertPopupContent(string title, string message, string closeButtonText = _DEFAULT_CLOSE_BUTTON_TEXT)
    {
        _SetDialogPopupContent(title, message);
        _closeButtonText.text = closeButtonText;
    }

    //  From Popup
    public override void GoBack()
    {
        HandleCloseButtonClicked();
    }
    
    //  BUTTON HANDLERS
    public void HandleCloseButtonClicked()
    {
        Close();
    }
}
