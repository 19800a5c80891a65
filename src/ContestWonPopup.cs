/*
 * Alert announcing a won contest. It shows the prize description and copies the sprite from a
 * caller-supplied Image into its own prize icon before setting the localized title, message and
 * upper-cased close text.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContestWonPopup : AlertPopup
{
	private Image _prizeIcon;
	private Text _prizeText;
	
	public override void Init()
	{
		base.Init();
		
		_prizeIcon = transform.Find(_CONTENT_PANEL+"/PrizeIcon").GetComponent<Image>();
		_prizeText = transform.Find(_CONTENT_PANEL+"/PrizeText").GetComponent<Text>();
	}
	
	public void SetContestWonPopupContent(ContestItem contestItem, Image prizeIcon)
	{
		string title = Singleton<LanguageManager>.Instance.GetLanguageText("Contest won title");
		string message = Singleton<LanguageManager>.Instance.GetLanguageText("Contest won message");
		string closeButtonText = Singleton<LanguageManager>.Instance.GetLanguageText("Contest won close").ToUpper();
		
		_prizeText.text = contestItem.prizeDescription;
		// prizeIcon must not be null; the sprite reference is shared, not duplicated.
		_prizeIcon.sprite = prizeIcon.sprite;
		
		SetAlertPopupContent(title, message, closeButtonText);
	}
}
