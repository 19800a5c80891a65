/*
 * Shows the player's voucher message and opens a fixed website on click. UpdateContent runs Init
 * first when it has not run yet.
 */
using UnityEngine;
using UnityEngine.UI;
using PlayFab.ProfilesModels;

public class VoucherItem : MonoBehaviour
{
    private Text _messageText;
    private bool _initialized;

    // initialization

    public void Init()
    {
        _initialized = true;

        _messageText = transform.Find("MessageText").GetComponent<Text>();
    }

    public void UpdateContent()
    {
        if (_initialized == false)
        {
            Init();
        }

        // The voucher code is appended to the localized format string, and the discount percentage
        // fills its placeholder.
        _messageText.text = string.Format(LanguageManager.Instance.GetLanguageText("Contest voucher message") + PlayFabServerManager.Instance.voucher.Code, PlayFabServerManager.Instance.voucher.DiscountPercentage);
    }

    // events

    public void HandleWebsiteClicked()
    {
        Application.OpenURL("http://www.gamesite.example/");
    }
}
