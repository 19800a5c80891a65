/*
 * Registers eight language objects with LanguageManager, each under the name of a Unity
 * SystemLanguage enum member.
 */
using UnityEngine;

public class InitLanguagesCommand
{
	public static void Execute ()
	{
		// ToString on a SystemLanguage value gives its member name, so the keys are strings like
		// "English" or "ChineseSimplified", and the two Chinese entries get separate objects under
		// separate keys.
		Singleton <LanguageManager>.Instance.RegisterLanguage (SystemLanguage.English.ToString (), new LanguageEnglish ());
		Singleton <LanguageManager>.Instance.RegisterLanguage (SystemLanguage.French.ToString (), new LanguageFrench ());
		Singleton <LanguageManager>.Instance.RegisterLanguage (SystemLanguage.German.ToString (), new LanguageGerman ());
		Singleton <LanguageManager>.Instance.RegisterLanguage (SystemLanguage.Spanish.ToString (), new LanguageSpanish ());
        Singleton<LanguageManager>.Instance.RegisterLanguage(SystemLanguage.Dutch.ToString(), new LanguageDutch());
        Singleton<LanguageManager>.Instance.RegisterLanguage(SystemLanguage.ChineseSimplified.ToString(), new LanguageChinese());
        Singleton<LanguageManager>.Instance.RegisterLanguage(SystemLanguage.ChineseTraditional.ToString(), new LanguageChineseTrad());
        Singleton<LanguageManager>.Instance.RegisterLanguage(SystemLanguage.Japanese.ToString(), new LanguageJapanese());
    }
}
