/*
 * Alert shown when a contest target was missed; it fills the prize and target-score texts from a
 * ContestItem before the base alert content. Opening plays no animation: interaction is blocked,
 * and 0.25 seconds later the popup is activated, interaction restored and the open-completed
 * handler called directly.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContestFailurePopup : AlertPopup
{
	private Text _prizeText;
	private Text _targetText;
	
	public override void Init()
	{
		base.Init();
		
		_prizeText = transform.Find(_CONTENT_PANEL+"/PrizeText").GetComponent<Text>();
		_targetText = transform.Find(_CONTENT_PANEL+"/TargetText").GetComponent<Text>();
	}
	
	public void SetContestFailurePopupContent(ContestItem contestItem)
	{
		string title = Singleton<LanguageManager>.Instance.GetLanguageText("Contest failure title");
		string message = Singleton<LanguageManager>.Instance.GetLanguageText("Contest failure message");
		string closeButtonText = Singleton<LanguageManager>.Instance.GetLanguageText("Contest failure close").ToUpper();
		
		_prizeText.text = contestItem.prizeDescription;
		// targetAmount is the only format argument, so it fills {0} of the localized template.
		_targetText.text = string.Format(Singleton<LanguageManager>.Instance.GetLanguageText("Contest target score"), contestItem.targetAmount);
		
		SetAlertPopupContent(title, message, closeButtonText);
	}
	
	protected override void _StartOpenAnimation()
	{
		Singleton<ViewsManager>.Instance.DisableInteraction(false);
		// Invoke finds the method by name, so renaming _DelayedStartOpenAnimation breaks this call
		// without a compile error.
		Invoke("_DelayedStartOpenAnimation", 0.25f);
	}
	
	private void _DelayedStartOpenAnimation()
	{
		gameObject.SetActive(true);
		Singleton<ViewsManager>.Instance.EnableInteraction();
		_HandleOpenAnimationCompleted();
	}
}
