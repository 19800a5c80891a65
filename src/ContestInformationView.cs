/*
 * Shows the contest information and rules screen: each Show enables interaction and fills both
 * text blocks from the language manager, and going back returns to the contest view.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContestInformationView : View
{
	private Text						_informationText;
	private Text                       _rulesText;

	protected override void _Init()
	{
		base._Init();

		_informationText = transform.Find("CenterPanel/ScrollContent/InformationTextPanel/InformationText").GetComponent<Text>();
		_rulesText = transform.Find("CenterPanel/ScrollContent/RulesTextPanel/RulesText").GetComponent<Text>();
	}

	public override void Show()
	{
		base.Show();

		gameObject.SetActive(true);

		Singleton<ViewsManager>.Instance.EnableInteraction();

		// Texts are set on every Show, so a language change made elsewhere appears the next time
		// the view opens.
		_informationText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Contest information message");
		_rulesText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Contest rules and conditions message");
	}

	public override void GoBack()
	{
		Singleton<ViewsManager>.Instance.ShowView(CONTEST_VIEW);
	}

	public void HandleBackButtonClicked()
	{
		GoBack();
	}
}
