using UnityEngine;
using UnityEngine.UI;
using InfiniteRunner.Game;

/// <summary>
/// Asks the player to rate the app. Rating opens the app's store page; rating and "Never" both
/// stop the question from coming back, "Not now" only closes.
/// </summary>
public class RateUsPopup : DialogPopup
{
	private Text _rateButtonText;
	private Text _notNowButtonText;
	private Text _neverButtonText;

	protected override void _InitChildReferences()
	{
		base._InitChildReferences();

		_rateButtonText = transform.Find(_CONTENT_PANEL+"/ButtonsPanel/RateButton/Text").GetComponent<Text>();
		_notNowButtonText = transform.Find(_CONTENT_PANEL+"/ButtonsPanel/NotNowButton/Text").GetComponent<Text>();
		_neverButtonText = transform.Find(_CONTENT_PANEL+"/ButtonsPanel/NeverButton/Text").GetComponent<Text>();
	}

	public void SetRateUsPopupContent()
	{
		_SetDialogPopupContent(Singleton<LanguageManager>.Instance.GetLanguageText("Rate us popup title"),
			Singleton<LanguageManager>.Instance.GetLanguageText("Rate us popup message"));

		_rateButtonText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Yes").ToUpper();
		_notNowButtonText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Not now").ToUpper();
		_neverButtonText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Never").ToUpper();
	}

	public override void GoBack()
	{
		HandleNotNowButtonClicked();
	}

	public void HandleRateButtonClicked()
	{
		Application.OpenURL(_GetAppURL());
		DataManager.instance.SetAppRated();
		Close();
	}

	public void HandleNotNowButtonClicked()
	{
		Close();
	}

	public void HandleNeverButtonClicked()
	{
		DataManager.instance.SetAppRated();
		Close();
	}

	/// <summary>
	/// The store page of the platform the game runs on; elsewhere the editor's.
	/// </summary>
	private string _GetAppURL()
	{
		switch (Application.platform)
		{
			case RuntimePlatform.Android:
				return DataManager.APP_URL_ANDROID;
			case RuntimePlatform.IPhonePlayer:
				return DataManager.APP_URL_IOS;
			default:
				return DataManager.APP_URL_EDITOR;
		}
	}
}
