/*
 * Keeps a Text component showing the localized string for languageTextID, uppercased if asked. It
 * updates whenever the language manager raises its change event.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageLabel : MonoBehaviour
{
	public string languageTextID;
	public bool forceUpperCase = false;

	private Text _text;

	void Awake()
	{
		_text = GetComponent<Text>();
		Singleton<LanguageManager>.Instance.OnLanguageChanged += _HandleLanguageChanged;
		// The text is set right away only when a language is already loaded; otherwise the label
		// waits for the event.
		if (Singleton<LanguageManager>.Exists() && !string.IsNullOrEmpty(Singleton<LanguageManager>.Instance.currentLanguageName))
			_HandleLanguageChanged();
	}

	void OnDestroy()
	{
		// Checking Exists first means the Instance getter cannot create a new manager while this
		// object is being destroyed.
		if (Singleton<LanguageManager>.Exists())
			Singleton<LanguageManager>.Instance.OnLanguageChanged -= _HandleLanguageChanged;
	}

	private void _HandleLanguageChanged()
	{
		_text.text = Singleton<LanguageManager>.Instance.GetLanguageText(languageTextID);
		
		if (forceUpperCase)
			_text.text = _text.text.ToUpper();
	}
}
