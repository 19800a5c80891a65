/*
 * Fills the shared lookup table with only five English entries: the support and credits messages
 * and three language names keyed by SystemLanguage enum names.
 */
using System.Collections.Generic;
using UnityEngine;

public class LanguageEnglishNew : Language
{
	public LanguageEnglishNew()
	{
	}

	public override void FillDictionary()
	{
		// Replacing the dictionary rather than adding to it means every key loaded earlier is gone
		// after this call.
		Language._languageDictionary = new Dictionary<string, string>();

		Language._languageDictionary.Add("Support message", "Support message");
		Language._languageDictionary.Add(SystemLanguage.Turkish.ToString(), "Turkish");
		Language._languageDictionary.Add(SystemLanguage.Russian.ToString(), "Russian");
		Language._languageDictionary.Add(SystemLanguage.Indonesian.ToString(), "Indonesian");
		Language._languageDictionary.Add("Credits message", "This game has been commissioned by Space Scooter and Jalbetia, and has been developed by GARLATRO.");
	}
}
