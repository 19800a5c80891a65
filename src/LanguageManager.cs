using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the registered languages (keyed by their SystemLanguage name, e.g. "English") and the
/// current one, whose texts GetLanguageText returns. The player's choice is saved.
/// </summary>
public class LanguageManager : Singleton<LanguageManager>
{
	private const string _LANGUAGE_SAVE_ID = "Language";
	private const string _DEFAULT_LANGUAGE = "English";

	public delegate void LanguageEvent();
	/// <summary>
	/// Raised after the current language's texts are filled in.
	/// </summary>
	public event LanguageEvent OnLanguageChanged;

	private Dictionary<string, Language> _languages = new Dictionary<string, Language>();
	private List<string> _languageNames = new List<string>();
	private string _currentLanguageName;

	/// <summary>
	/// A name registered twice keeps its first language.
	/// </summary>
	public void RegisterLanguage(string languageName, Language language)
	{
		if (_languages.ContainsKey(languageName))
		{
			return;
		}

		_languages.Add(languageName, language);
		_languageNames.Add(languageName);
	}

	/// <summary>
	/// Picks the language at start, once the languages are registered: the saved choice, else the
	/// device's language when it is registered, else English.
	/// </summary>
	public void SetStartLanguage()
	{
		string languageName = PlayerPrefs.GetString(_LANGUAGE_SAVE_ID, string.Empty);
		if (!_languages.ContainsKey(languageName))
		{
			languageName = Application.systemLanguage.ToString();
			if (!_languages.ContainsKey(languageName))
			{
				languageName = _DEFAULT_LANGUAGE;
			}
		}

		SetCurrentLanguage(languageName);
	}

	/// <summary>
	/// Fills the texts of a registered language, saves the choice and raises OnLanguageChanged.
	/// Throws KeyNotFoundException for a name that was never registered.
	/// </summary>
	public void SetCurrentLanguage(string languageName)
	{
		Language language = _languages[languageName];
		language.FillDictionary();
		_currentLanguageName = languageName;

		PlayerPrefs.SetString(_LANGUAGE_SAVE_ID, languageName);
		PlayerPrefs.Save();

		if (OnLanguageChanged != null)
		{
			OnLanguageChanged();
		}
	}

	/// <summary>
	/// The current language's text for an id. An id the language lacks (or any id before a
	/// language is set) comes back as the id itself, so a missing text shows on screen as its key
	/// instead of as an empty label.
	/// </summary>
	public string GetLanguageText(string id)
	{
		string text;
		if (Language.TryGetText(id, out text))
		{
			return text;
		}

		return id;
	}

	/// <summary>
	/// Null until a language is set.
	/// </summary>
	public string currentLanguageName
	{
		get { return _currentLanguageName; }
	}

	/// <summary>
	/// The registered names in registration order.
	/// </summary>
	public List<string> languageNames
	{
		get { return _languageNames; }
	}
}
