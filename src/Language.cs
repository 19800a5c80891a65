using System.Collections.Generic;

/// <summary>
/// Base of the text tables. All tables share one static dictionary: FillDictionary of a
/// subclass replaces it with that language's texts (key = lookup id, value = shown text), and
/// LanguageManager reads the texts of the language filled last.
/// </summary>
public class Language
{
	/// <summary>
	/// The texts of the language filled last; null until a language is filled.
	/// </summary>
	protected static Dictionary<string, string> _languageDictionary;

	/// <summary>
	/// Replaces the shared dictionary with this language's texts. The base table holds none.
	/// </summary>
	public virtual void FillDictionary()
	{
		_languageDictionary = new Dictionary<string, string>();
	}

	/// <summary>
	/// Looks up a text of the language filled last; false when no language is filled or the id
	/// is not in it.
	/// </summary>
	public static bool TryGetText(string id, out string text)
	{
		if (_languageDictionary == null || id == null)
		{
			text = null;
			return false;
		}

		return _languageDictionary.TryGetValue(id, out text);
	}
}
