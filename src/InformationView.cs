/*
 * Shows an information screen whose privacy policy, support and credits texts are filled from the
 * language manager on every Show. Its buttons lead to the contest information view or open
 * external pages with Application.OpenURL, and going back returns to the settings view.
 */
using UnityEngine;
using UnityEngine.UI;

public class InformationView : View
{
	private Text						_privacyPolicyText;
	private Text						_supportText;
	private Text						_creditsText;

	protected override void _Init()
	{
		base._Init();

		_privacyPolicyText = transform.Find("CenterPanel/ScrollContent/PrivacyPolicyTextPanel/PrivacyPolicyText").GetComponent<Text>();
		_supportText = transform.Find("CenterPanel/ScrollContent/SupportTextPanel/SupportText").GetComponent<Text>();
		_creditsText = transform.Find("CenterPanel/ScrollContent/CreditsTextPanel/CreditsText").GetComponent<Text>();
	}

	public override void Show()
	{
		base.Show();

		gameObject.SetActive(true);

		Singleton<ViewsManager>.Instance.EnableInteraction();

		_privacyPolicyText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Privacy policy message");
		_supportText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Support message");
		_creditsText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Credits message");
	}

	public override void GoBack()
	{
		Singleton<ViewsManager>.Instance.ShowView(SETTINGS_VIEW);
	}

	public void HandleBackButtonClicked()
	{
		GoBack();
	}

	public void HandleContestInformationButtonClicked()
	{
		Singleton<ViewsManager>.Instance.ShowView(CONTEST_INFORMATION_VIEW);
	}

	public void HandlePrivacyPolicyButtonClicked()
	{
		Application.OpenURL("https://www.game-site.example/privacypolicy");
	}


	public void HandleSupportButtonClicked()
	{
		// The support page gets a query of the form ?id=<player id>&time=<milliseconds>, with the
		// id from PlayFabServerManager and the time counted in milliseconds since the Unix epoch
		// in UTC.
		string playFabId = "id=" + Singleton<PlayFabServerManager>.Instance.GetPlayFabId();
		System.TimeSpan t = System.DateTime.UtcNow - new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
		// Casting TotalMilliseconds to long drops the fractional part.
		long unixTimeStamp = (long)t.TotalMilliseconds;
		string time = "time=" + unixTimeStamp.ToString();
		string query = "?" + playFabId + "&" + time;

		Application.OpenURL("https://www.game-site.example/support" + query);
	}

	public void HandleJalbetiaLogoClicked()
	{
		Application.OpenURL("https://www.facebook.com/ExamplePlayerPage/");
	}

	public void HandleSpaceScooterLogoClicked()
	{
		Application.OpenURL("http://brand-site.example/");
	}

	public void HandleGarlatroLogoClicked()
	{
		Application.OpenURL("http://www.studio-site.example");
	}
}
