/*
 * Represents one entry in a language list: Init stores the language key and finds the child parts,
 * UpdateDisplay highlights and disables the entry when it is the current language, and a click
 * makes it current and raises OnItemClicked so the owner can refresh the list.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageSelectItem : MonoBehaviour
{
	public delegate void LanguageSelectEvent();
	public event LanguageSelectEvent OnItemClicked;

	public string languageName { get { return _languageName; } }
	private string _languageName;
	private GameObject _highlight;
	private Text _languageNameText;
	private Button _button;

	public void Init(string languageNameIn)
	{
		_languageName = languageNameIn;
		_highlight = transform.Find("Highlight").gameObject;
		_languageNameText = transform.Find("Text").GetComponent<Text>();
		_button = GetComponent<Button>();
	}

	public void UpdateDisplay()
	{
		bool selected = Singleton<LanguageManager>.Instance.currentLanguageName == _languageName;

		_highlight.SetActive(selected);
		_button.interactable = !selected;
		// The language key doubles as the text key, so the label appears in the current language.
		_languageNameText.text = Singleton<LanguageManager>.Instance.GetLanguageText(_languageName).ToUpper();
	}

	public void HandleItemClicked()
	{
		Singleton<LanguageManager>.Instance.SetCurrentLanguage(_languageName);

		if (OnItemClicked != null)
		{
			OnItemClicked();
		}
	}
}
