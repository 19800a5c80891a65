/*
 * Update notice popup. It sets title, message and close-button label, cannot be dismissed with
 * back, and its button opens a store page instead of closing the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpdatePopup : DialogPopup 
{
    // ************************************************************ Constants ************************************************************
    //
    // Private
    // 
    private const string _DEFAULT_CLOSE_BUTTON_TEXT = "OK";

    // ************************************************************ Properties ************************************************************
    //
    // Protected
    // 
    protected Text _closeButtonText;

    // ************************************************************ Methods ************************************************************
    //
    // Init
    // 
    protected override void _InitChildReferences()
    {
        base._InitChildReferences();

        _closeButtonText = transform.Find("ContentPanel/CloseButton/Text").GetComponent<Text>();
    }

    public virtual void SetUpdatePopupContent(string title, string message, string closeButtonText = _DEFAULT_CLOSE_BUTTON_TEXT)
    {
        _SetDialogPopupContent(title, message);
        _closeButtonText.text = closeButtonText;
    }

    // 
    // General
    // 
    public override void GoBack()
    {
        // Prevent popup from closing
    }

    /// <summary>
    /// Opens the store listing through the platform's URL handler and leaves the popup open, so it
    /// is still showing when the player returns to the app.
    /// </summary>
    public void HandleCloseButtonClicked()
    {
		Application.OpenURL("https://play.google.com/store/apps/details?id=nl.garlatro.mssg");
    }
}
