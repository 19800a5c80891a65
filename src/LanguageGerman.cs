/*
 * Builds the German string table by mapping English lookup keys to German display text for menus,
 * popups, missions, shop items, contests, account forms, notifications and scripted dialogue. The
 * constructor does nothing, so the table only exists once FillDictionary has run. FillDictionary
 * replaces the inherited _languageDictionary with a new Dictionary, then fills it with a long run
 * of Add calls. Many values contain composite-format slots such as {0} that are filled in after
 * lookup. Language names are keyed by UnityEngine.SystemLanguage member names. Dictionary.Add
 * throws on a repeated key, so every key in the method must be distinct.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Adds no lookup logic of its own. It only fills the table that its base type Language holds, and
/// every German string is reached through the English key it is stored under.
/// </summary>
public class LanguageGerman : Language
{
	/// <summary>
	/// Leaves the table untouched. Until FillDictionary is called, _languageDictionary holds
	/// whatever the base type left there, not the German entries.
	/// </summary>
	public LanguageGerman()
	{
		
	}
	
	/// <summary>
	/// Order of the Add calls has no effect on lookups; only uniqueness of keys matters. Calling
	/// the method twice does not throw on the repeated keys, because the first statement swaps in a
	/// fresh table instead of adding to the old one. A duplicate key added later in the body would
	/// throw ArgumentException and leave the table partly filled.
	/// </summary>
	override public void FillDictionary()
	{
		// Created with the default string comparer, so keys match by exact, case-sensitive ordinal
		// text. "Log in" and "Login" further down are two separate entries, and "ok" would not
		// find "OK". Assigning a new instance instead of clearing also drops any earlier
		// language's entries in one step.
		_languageDictionary = new Dictionary<string, string>();
		
		// Generic
		_languageDictionary.Add("Yes", "Ja");
		// Some entries map to identical text, such as "OK" just below. They are still added so
		// that the key is present in the table, rather than depending on how a lookup treats a key
		// that is absent.
		_languageDictionary.Add("No", "Nein");
		_languageDictionary.Add("OK", "OK");
		_languageDictionary.Add("Start", "Start");
		_languageDictionary.Add("Restart", "Neustart");
		_languageDictionary.Add("Resume", "Weiter");
		_languageDictionary.Add("Play", "Spielen");
		_languageDictionary.Add("Main menu", "Startseite");
		// "Resume" above and "Next" here both map to "Weiter". Values may repeat freely; only keys
		// must be unique.
		_languageDictionary.Add("Next", "Weiter");
		_languageDictionary.Add("Buy", "Kaufen");
		_languageDictionary.Add("Select", "Ausw\u00e4hlen");
		_languageDictionary.Add("Selected", "Ausgew\u00e4hlt");
		
		_languageDictionary.Add("Challenges", "Herausforderungen");
		_languageDictionary.Add("Missions", "Missionen");
		// "Weekly challenge", "Weekly challenge reward" and "Weekly challenge reward popup title"
		// are unrelated keys under ordinal matching. Shared leading words do not link them.
		_languageDictionary.Add("Weekly challenge", "Herausforderung der Woche");
		
		_languageDictionary.Add("Player", "Spieler");
		_languageDictionary.Add("Characters", "Charaktere");
		// This plural key and the singular key in the later section differ only by a trailing s.
		// That difference is enough for the ordinal comparer to keep them as two entries, each
		// with its own value.
		_languageDictionary.Add("Space Scooters", "Space Scooter");
		_languageDictionary.Add("Shop", "Shop");
		// "IAP shop" and "Shop" are separate keys with different German values. A screen asking
		// for one never receives the other's text.
		_languageDictionary.Add("IAP shop", "Store");
		_languageDictionary.Add("Restore purchases", "K\u00e4ufe wiederherstellen");
		
		_languageDictionary.Add("Leaderboard", "Bestenliste");
		_languageDictionary.Add("Friends", "Freunde");
		
		_languageDictionary.Add("Settings", "Einstellungen");
		
		// Descriptions
		_languageDictionary.Add("Free", "Gratis!");
		// "Free" above carries its exclamation mark inside the value. Punctuation belongs to the
		// stored text, so anything built around it gets the mark from the table.
		_languageDictionary.Add("Gives you", "Gibt dir");
		// The value is lower case even though the key is capitalised. Key casing only affects
		// matching, never the output text.
		_languageDictionary.Add("And", "und");
		
		// Score
		_languageDictionary.Add("Score", "Punktzahl");
		_languageDictionary.Add("Base score", "Basispunktzahl");
		_languageDictionary.Add("Coins bonus", "M\u00fcnzenbonus");
		_languageDictionary.Add("Highscore", "Highscore");
		_languageDictionary.Add("Highscores", "Highscores");
		_languageDictionary.Add("New highscore", "Neuer Highscore!");
		
		// Weekly challenge
		_languageDictionary.Add("Weekly challenge reward", "Abschlussbelohnung");
		// The singular and plural forms are separate keys, so choosing between them by count lies
		// with whoever looks them up. Traced through string.Format, "{0} Tag" with 1 gives "1
		// Tag", and "{0} Tage" with 3 gives "3 Tage".
		_languageDictionary.Add("Remaining day", "{0} Tag");
		_languageDictionary.Add("Remaining days", "{0} Tage");
		_languageDictionary.Add("Challenge ends in", "Herausforderung endet in");
		_languageDictionary.Add("New challenge in", "Neue Herausforderung in");
		
		// Facebook
		_languageDictionary.Add("Facebook login", "Bei Facebook anmelden");
		_languageDictionary.Add("Facebook permissions", "Facebook-Berechtigungen");
		_languageDictionary.Add("Facebook explanation", "Dieses Spiel wird niemals etwas auf deiner Facebook-Seite posten, ben\u00f6tigt aber die Berechtigung f\u00fcr Ver\u00f6ffentlichungen, um deinen Highscore hochzuladen.");
		
		// Shop (buy menu)
		_languageDictionary.Add("Single use", "Einweg");
		_languageDictionary.Add("Upgrades", "Upgrades");
		// The slot sits after the colon and a space. Formatting with 5 yields "Du hast: 5".
		_languageDictionary.Add("Available amount", "Du hast: {0}");
		_languageDictionary.Add("Random reward", "Zufallsbelohnung");
		
		// Menu (settings menu)
		_languageDictionary.Add("Skip mission", "Mission \u00fcberspringen");
		_languageDictionary.Add("Skip missions", "Missionen \u00fcberspringen");
		// "Skip mission" and "Skip missions" are singular and plural labels under separate keys.
		// The subtitle carries a single slot, so formatting with 2 gives "Mission 2".
		_languageDictionary.Add("Skip mission subtitle", "Mission {0}");
		// Single quotes have no meaning in composite formatting; only braces are special. With "X"
		// as the argument, the result is "'X' wird sofort abgeschlossen", quotes included.
		_languageDictionary.Add("Skip mission description", "'{0}' wird sofort abgeschlossen");
		
		_languageDictionary.Add("Language select", "Sprache");
		_languageDictionary.Add("Sound effects", "Sound-Effekte");
		_languageDictionary.Add("Music", "Musik");
		
		_languageDictionary.Add("Achievements", "Erfolge");
		_languageDictionary.Add("Information", "Information");
		_languageDictionary.Add("Logout", "Abmelden");
		_languageDictionary.Add("Reset tutorial", "Tutorial zur\u00fccksetzen");
		_languageDictionary.Add("Notifications", "Benachrichtigungen");
		
		_languageDictionary.Add("Privacy policy", "Datenschutzrichtlinien");
		_languageDictionary.Add("Privacy policy message", "Die Datenschutzrichtlinien f\u00fcr dieses Spiel kannst du dir per Klick auf die Schaltfl\u00e4che unten anzeigen lassen.");
		
		_languageDictionary.Add("Support", "Kunderndienst");
		_languageDictionary.Add("Support message", "Support message");
		
		_languageDictionary.Add("Credits", "Mitwirkende");
		_languageDictionary.Add("Credits message", "Dieses Spiel wurde von Garlatro in Zusammenarbeit mit Space Scooter und Messi entwickelt.");
		
		// Popup Title/message language keys
		
		_languageDictionary.Add("Revive popup title", "Autsch!");
		// Uses three slots, so a string.Format call must pass at least three arguments, or a
		// FormatException is thrown. Arguments 2, "Münzen" and 7 give "Wiederbeleben für 2 Münzen?
		// Du hast 7."
		_languageDictionary.Add("Revive popup message", "Wiederbeleben f\u00fcr {0} {1}? Du hast {2}.");
		
		_languageDictionary.Add("Surprise reveal popup title", "\u00dcberraschungskiste");
		_languageDictionary.Add("Surprise reveal open", "Offen!");
		// "Nett!" is also the value for other close-button keys below. Each popup has its own key,
		// so one label can change without affecting the others.
		_languageDictionary.Add("Surprise reveal close", "Nett!");
		
		_languageDictionary.Add("Weekly challenge reward popup title", "Herausforderung abgeschlossen!");
		_languageDictionary.Add("You collected", "Aufgesammelt:");
		_languageDictionary.Add("You earned", "Verdient:");
		// Same value as the surprise reveal close label, kept under a separate key for this popup.
		_languageDictionary.Add("Weekly challenge reward close", "Nett!");
		
		_languageDictionary.Add("Quit game popup title", "Spiel verlassen?");
		_languageDictionary.Add("Quit game popup message", "M\u00f6chtest du das Spiel wirklich verlassen?");
		
		_languageDictionary.Add("End run popup title", "Durchgang beenden?");
		_languageDictionary.Add("End run popup message", "M\u00f6chtest du diesen Durchgang wirklich verlassen? Alle Fortschritte gehen verloren.");
		
		// Both the title and the message carry one slot. With "Münzen" as the argument they read
		// "Nicht genug Münzen" and "Du hast nicht genug Münzen. Möchtest du mehr kaufen?".
		_languageDictionary.Add("Insufficient coins popup title", "Nicht genug {0}");
		_languageDictionary.Add("Insufficient coins popup message", "Du hast nicht genug {0}. M\u00f6chtest du mehr kaufen?");
		
		// "Hoppla!" is shared by several popup title keys, including the Facebook login error,
		// no-video and invite-error titles. They stay separate entries, so retitling one popup
		// leaves the rest unchanged.
		_languageDictionary.Add("Retry Facebook popup title", "Hoppla!");
		_languageDictionary.Add("Retry Facebook popup message", "Die Highscores konnten nicht abgerufen werden. Erneut versuchen?");
		
		_languageDictionary.Add("Facebook login error popup title", "Hoppla!");
		_languageDictionary.Add("Facebook login error message", "Etwas mit der Anmeldung bei Facebook hat nicht funktioniert. Bitte versuche es erneut.");
		
		_languageDictionary.Add("Facebook no friends permission popup title", "Berechtigung erforderlich");
		_languageDictionary.Add("Facebook no friends permission popup message", "Um Highscores verwenden zu k\u00f6nnen, musst du deinem Freund die Berechtigung erteilen, deine Punktzahl mit der von Freunden zu vergleichen. Bitte versuche es erneut.");
		
		_languageDictionary.Add("Facebook no publish permission popup title", "Berechtigung erforderlich");
		_languageDictionary.Add("Facebook no publish permission popup message", "Um Highscores verwenden zu k\u00f6nnen, musst du die Berechtigung zur Ver\u00f6ffentlichung erteilen, um deine Punktzahl einreichen zu k\u00f6nnen. Wir werden niemals etwas auf deiner Facebook-Seite posten. Bitte versuche es erneut.");
		
		_languageDictionary.Add("Game Center log in popup title", "Du bist nicht angemeldet");
		// The ">" here is plain text in a regular C# string literal. It needs no escaping and is
		// shown exactly as written.
		_languageDictionary.Add("Game Center log in popup message", "Du bist nicht bei Game Center angemeldet. W\u00e4hle zum Anmelden Systemeinstellungen > Game Center.");
		
		_languageDictionary.Add("Purchases restored popup title", "K\u00e4ufe wiederhergestellt");
		_languageDictionary.Add("Purchases restored popup message", "Alle in Frage kommenden K\u00e4ufe wurden wiederhergestellt.");
		
		// Lookups must use these keys with exactly the spelling shown, since matching is ordinal
		// and character-for-character.
		_languageDictionary.Add("IAP succes popup title", "Kauf erfolgreich abgeschlossen");
		_languageDictionary.Add("IAP succes popup message", "Dein Kauf war erfolgreich. Vielen Dank!");
		_languageDictionary.Add("IAP failure popup title", "Aktion fehlgeschlagen");
		_languageDictionary.Add("IAP failure popup message", "Leider ist ein unerwartetes Problem beim Store aufgetreten.");
		
		_languageDictionary.Add("Rate us popup title", "Diese App bewerten?");
		_languageDictionary.Add("Rate us popup message", "Vielen Dank, dass du dieses Spiel spielst. M\u00f6chtest du diese App bewerten?");
		
		// Standalone button labels, stored apart from any single popup so the same key can serve
		// wherever the label is needed.
		_languageDictionary.Add("Not now", "Jetzt nicht");
		_languageDictionary.Add("Never", "Niemals");
		
		_languageDictionary.Add("No video available popup title", "Hoppla!");
		_languageDictionary.Add("No video available popup message", "Etwas ist bei der Wiedergabe dieses Videos schiefgelaufen. Versuche es sp\u00e4ter erneut.");
		
		// Miscellaneous
		_languageDictionary.Add("Rewards", "Belohnungen");
		
		_languageDictionary.Add("Multiplier increase", "Multiplikator erh\u00f6ht");
		
		_languageDictionary.Add("Progress", "Fortschritt");
		
		_languageDictionary.Add("Complete other missions", "Schlie\u00dfe deine anderen Missionen ab");
		
		// Missions
		_languageDictionary.Add("Single run suffix", " in einem Durchgang");
		_languageDictionary.Add("Progress suffix", ", {0} verbleiben");
		
		// Each mission template takes a count in {0}, and some also take {1}. Formatting "Schließe
		// {0} Durchgänge ab" with 4 gives "Schließe 4 Durchgänge ab".
		_languageDictionary.Add("Target complete runs", "Schlie\u00dfe {0} Durchg\u00e4nge ab");
		_languageDictionary.Add("Target coins", "Sammle {0} M\u00fcnzen");
		_languageDictionary.Add("Target score", "Erziele {0} Punkte");
		_languageDictionary.Add("Target jump", "Springe {0} Mal");
		_languageDictionary.Add("Target duck", "Ducke dich {0} Mal");
		// The verb's particle "auf" closes the sentence, so both slots sit between "Sammle" and
		// "auf". The phrase must stay one template rather than being pieced together. Formatting
		// with 3 and "Schilde" gives "Sammle 3 Schilde auf".
		_languageDictionary.Add("Target powerup", "Sammle {0} {1} auf");
		_languageDictionary.Add("Target shield", "Benutze {0} {1}");
		_languageDictionary.Add("Target revives", "Sammle {0} {1} auf");
		_languageDictionary.Add("Target use revive", "Lasse dich {0} Mal wiederbeleben");
		_languageDictionary.Add("Target use headstarts", "Nutze {0} Mal einen Vorsprung");
		_languageDictionary.Add("Target use score triplers", "Nutze {0} Mal einen Bonusmultiplikator");
		_languageDictionary.Add("Target buy consumables", "Kaufe {0} {1}");
		_languageDictionary.Add("Target coins in space", "Sammle {0} M\u00fcnzen im Weltraum auf");
		_languageDictionary.Add("Target coins with magnet", "Sammle {0} M\u00fcnzen mit einem M\u00fcnzenmagneten auf");
		// The slot sits inside the phrase. Formatting with 3 gives "Besuche alle 3 Planeten".
		_languageDictionary.Add("Target visit planets", "Besuche alle {0} Planeten");
		_languageDictionary.Add("Target space", "Unternimm {0} Reisen in den Weltraum");
		// Two slots before the word "Mal". Any call must supply both arguments, in the order the
		// template uses them.
		_languageDictionary.Add("Target defeat boss", "Besiege {0} {1} Mal");
		_languageDictionary.Add("Target spend coins", "Gib {0} M\u00fcnzen aus");
		
		// These two restriction keys currently hold identical text. Because they are separate
		// entries, either can be reworded alone. Like the suffixes above, each starts with a comma
		// and a space so it can be appended directly.
		_languageDictionary.Add("Restriction coins", ", ohne M\u00fcnzen zu sammeln");
		_languageDictionary.Add("Restriction coins in space", ", ohne M\u00fcnzen zu sammeln");
		
		// Notifications
		_languageDictionary.Add("Weekly notification title", "Messi Space Scooter Spiel");
		_languageDictionary.Add("Weekly notification body", "Eine neue Herausforderung der Woche hat begonnen");
		
		// Purchasable
		_languageDictionary.Add("Coin", "M\u00fcnze");
		_languageDictionary.Add("Coins", "M\u00fcnzen");
		
		// With 1000, "Gibt dir {0} Münzen" becomes "Gibt dir 1000 Münzen". The revive pack
		// description further down follows the same single-slot pattern.
		_languageDictionary.Add("Coins pack description", "Gibt dir {0} M\u00fcnzen");
		_languageDictionary.Add("Shield", "Schild");
		_languageDictionary.Add("Shields", "Schilde");
		_languageDictionary.Add("Shield description", "L\u00e4sst dich unbeschadet mit einem Hindernis zusammensto\u00dfen");
		_languageDictionary.Add("Shield upgradable description", "Verl\u00e4ngert die Haltbarkeit des Schilds");
		_languageDictionary.Add("Headstart", "Vorsprung");
		_languageDictionary.Add("Headstarts", "Vorspr\u00fcnge");
		_languageDictionary.Add("Headstart description", "L\u00e4sst dich die ersten Meter wie eine Rakete zur\u00fccklegen");
		_languageDictionary.Add("Score tripler", "Bonusmultiplikator");
		_languageDictionary.Add("Score triplers", "Bonusmultiplikatoren");
		_languageDictionary.Add("Score tripler description", "Erh\u00f6ht w\u00e4hrend des Durchgangs den Punktemultiplikator um 3");
		_languageDictionary.Add("Coin magnet", "M\u00fcnzenmagnet");
		_languageDictionary.Add("Coin magnets", "M\u00fcnzenmagnete");
		_languageDictionary.Add("Coin magnet description", "Verl\u00e4ngert die Haltbarkeit des M\u00fcnzenmagneten");
		_languageDictionary.Add("Score doubler", "Punkteverdoppler");
		// The plural key stores the same word as the singular because the German plural form is
		// identical. Both keys still exist, so either one resolves.
		_languageDictionary.Add("Score doublers", "Punkteverdoppler");
		_languageDictionary.Add("Score doubler description", "Verl\u00e4ngert die Haltbarkeit des Punkteverdopplers");
		_languageDictionary.Add("Boost", "Raketenbooster");
		// Same as the score doubler pair: one German word serves both singular and plural keys.
		_languageDictionary.Add("Boosts", "Raketenbooster");
		_languageDictionary.Add("Boost description", "Verl\u00e4ngert die Haltbarkeit des Raketenboosters");
		_languageDictionary.Add("High jump", "Power-Sprung");
		_languageDictionary.Add("High jumps", "Power-Spr\u00fcnge");
		_languageDictionary.Add("Revive", "Energy Drink");
		_languageDictionary.Add("Revives", "Energy Drinks");
		_languageDictionary.Add("Revives pack description", "Gibt dir {0} Energy Drinks");
		_languageDictionary.Add("Goods", "Extras");
		_languageDictionary.Add("Coin doubler", "M\u00fcnzenverdoppler");
		_languageDictionary.Add("Coin doubler short description", "Verdoppelt die M\u00fcnzen");
		_languageDictionary.Add("Coin doubler description", "Jede aufgesammelte M\u00fcnze wird verdoppelt");
		_languageDictionary.Add("Surprise crate", "\u00dcberraschungskiste");
		_languageDictionary.Add("Surprise crates", "\u00dcberraschungskisten");
		_languageDictionary.Add("Surprise crate description", "Gibt dir M\u00fcnzen, Schilde, Energy Drinks, Vorspr\u00fcnge oder Bonusmultiplikatoren");
		
		// Entries exist only for coin packs 1 to 5 and revive packs 1 to 3. Any other pack number
		// has no German text in this table.
		_languageDictionary.Add("Coins pack 1", "M\u00fcnzenpaket 1");
		_languageDictionary.Add("Coins pack 2", "M\u00fcnzenpaket 2");
		_languageDictionary.Add("Coins pack 3", "M\u00fcnzenpaket 3");
		_languageDictionary.Add("Coins pack 4", "M\u00fcnzenpaket 4");
		_languageDictionary.Add("Coins pack 5", "M\u00fcnzenpaket 5");
		_languageDictionary.Add("Revives pack 1", "Energy Drink-Paket 1");
		_languageDictionary.Add("Revives pack 2", "Energy Drink-Paket 2");
		_languageDictionary.Add("Revives pack 3", "Energy Drink-Paket 3");
		
		// Purchasable categories
		_languageDictionary.Add("Outfits", "Outfits");
		// One slot for whatever must be unlocked first. With "X" the result is "Zuerst X
		// freischalten".
		_languageDictionary.Add("Unlock first", "Zuerst {0} freischalten");
		
		// Characters
		_languageDictionary.Add("Messi", "Messi");
		// Character keys are numbered "Boss 1" to "Boss 3", and each maps to a proper name. The
		// outfit keys below build on these same prefixes.
		_languageDictionary.Add("Boss 1", "Qorg");
		_languageDictionary.Add("Boss 2", "Officer Dash");
		_languageDictionary.Add("Boss 3", "Nova");
		
		// Characters' outfits
		_languageDictionary.Add("Messi Outfit Scooter", "Space Scooter-Shirt");
		_languageDictionary.Add("Messi Outfit Messi", "Messi-Shirt");
		_languageDictionary.Add("Messi Outfit 3", "Profi-Sportler-Outfit");
		_languageDictionary.Add("Messi Outfit 4", "Astronautenanzug");
		
		_languageDictionary.Add("Boss 1 Outfit 1", "Astronautenanzug");
		_languageDictionary.Add("Boss 1 Outfit 2", "Finsterer-Lord-Outfit");
		_languageDictionary.Add("Boss 1 Outfit 3", "B\u00e4ren-Pyjama");
		
		_languageDictionary.Add("Boss 2 Outfit 1", "Astronautenanzug");
		_languageDictionary.Add("Boss 2 Outfit 2", "Dash-Outfit");
		_languageDictionary.Add("Boss 2 Outfit 3", "Finsterer-Dash-Outfit");
		
		_languageDictionary.Add("Boss 3 Outfit 1", "Schwingen-Kost\u00fcm");
		_languageDictionary.Add("Boss 3 Outfit 2", "Finsterer-Engel-Kost\u00fcm");
		_languageDictionary.Add("Boss 3 Outfit 3", "Engel-Kost\u00fcm");
		
		// Scooter keys are lettered A to D rather than numbered. Each letter is its own exact key.
		_languageDictionary.Add("Scooter hero A", "Klassischer Space Scooter");
		_languageDictionary.Add("Scooter hero B", "Messi Space Scooter");
		_languageDictionary.Add("Scooter hero C", "Blauer Space Scooter");
		_languageDictionary.Add("Scooter hero D", "Pink Space Scooter");
		
		// Characters' effects for powerups
		_languageDictionary.Add("Powerup duration bonus", "{0} Haltbarkeitsbonus");
		_languageDictionary.Add("No bonus", "Kein Bonus");
		
		_languageDictionary.Add("Me", "Ich");
		
		// Languages
        _languageDictionary.Add(SystemLanguage.English.ToString(), "Englisch");
        _languageDictionary.Add(SystemLanguage.French.ToString(), "Franz\u00f6sisch");
        // The German entry is keyed "German" and shows the native name "Deutsch".
        _languageDictionary.Add(SystemLanguage.German.ToString(), "Deutsch");
        _languageDictionary.Add(SystemLanguage.Spanish.ToString(), "Spanisch");
		_languageDictionary.Add(SystemLanguage.Dutch.ToString(), "Niederl\u00e4ndisch");
		_languageDictionary.Add(SystemLanguage.Turkish.ToString(), "T\u00fcrkisch");
		_languageDictionary.Add(SystemLanguage.Russian.ToString(), "Russisch");
        // Multi-word enum members turn into keys without spaces, such as "ChineseSimplified". A
        // lookup must use that exact form, not a spaced or translated version.
        _languageDictionary.Add(SystemLanguage.ChineseSimplified.ToString(), "Chinesisch (vereinfacht)");
        _languageDictionary.Add(SystemLanguage.ChineseTraditional.ToString(), "Chinesisch (traditionell)");
        _languageDictionary.Add(SystemLanguage.Japanese.ToString(), "Japanisch");
		// Eleven SystemLanguage members receive names here. Any other member has no entry under
		// its name in this table.
		_languageDictionary.Add(SystemLanguage.Indonesian.ToString(), "Indonesisch");
		
		// New tutorial quests
		_languageDictionary.Add("Tutorial Double Tap", "Tippe den Bildschirm 2x an, um den Schild zu aktivieren");
		_languageDictionary.Add("Tutorial Completed", "Sehr gut, du hast es geschafft!");
		_languageDictionary.Add("Tutorial Swipe", "Wischen");
		
		// Tips
		_languageDictionary.Add("Tip prefix", "Tipp: ");
		_languageDictionary.Add("Tip hurry down", "Wische in der Luft nach unten, um schnell nach unten zu kommen");
		_languageDictionary.Add("Tip cancel boost", "Wische nach unten, um einen Raketenbooster-Flug abzubrechen");
		_languageDictionary.Add("Tip shield", "2x tippen, um einen Schild zu aktivieren");
		_languageDictionary.Add("Tip upgrades", "Kaufe Upgrades, um deinen Highscore zu verbessern");
		_languageDictionary.Add("Tip score doubler", "Punkteverdoppler erh\u00f6hen kurzzeitig deinen Punktemultiplikator");
		_languageDictionary.Add("Tip coins bonus", "Jede gesammelte M\u00fcnze bringt dir 10 Bonuspunkte");
		_languageDictionary.Add("Tip finish missions", "Schlie\u00dfe Missionen ab, um deinen Punktemultiplikator zu erh\u00f6hen");
		_languageDictionary.Add("Tip finish missions 2", "Schlie\u00dfe Missionen ab, um \u00dcberraschungskisten zu bekommen");
		
		// These general entries sit after the tips but belong to no section. Position in the
		// method has no effect on lookups.
		_languageDictionary.Add("Cancel", "Abbrechen");
		_languageDictionary.Add("Submit", "Abschicken");
		_languageDictionary.Add("Tap to play", "Zum Spielen antippen!");
		_languageDictionary.Add("Tap", "Antippen!");
		// This outfit key sits apart from the other outfit entries. It is found the same way
		// wherever it is added.
		_languageDictionary.Add("Messi Outfit 5", "Gestreiftes Hemd");
		_languageDictionary.Add("Results", "Ergebnisse");
		_languageDictionary.Add("Completed", "Abgeschlossen");
		_languageDictionary.Add("Invite friends", "Freunde einladen");
		
		// Combination pack
		_languageDictionary.Add("Combination pack starter", "Starter-Paket");
		_languageDictionary.Add("Combination pack starter short description", "Ein wenig von allem");
		// Three slots in order. Formatting with 5000, 3 and 2 gives "Gibt dir 5000 Münzen, 3
		// Schilde und 2 Energy Drinks".
		_languageDictionary.Add("Combination pack starter description", "Gibt dir {0} M\u00fcnzen, {1} Schilde und {2} Energy Drinks");
		
		// Updates
		_languageDictionary.Add("Update available popup title", "Neues Update verf\u00fcgbar");
		// The Google Play and App Store wordings are stored as two separate keys. This table holds
		// both and does not choose between them.
		_languageDictionary.Add("Update available Android popup message", "Ein neues Update ist verf\u00fcgbar. Lade es dir jetzt vom Google Play Store herunter!");
		_languageDictionary.Add("Update available iOS popup message", "Ein neues Update ist verf\u00fcgbar. Lade es dir jetzt vom Apple App Store herunter!");
		_languageDictionary.Add("Update available popup close", "Jetzt herunterladen!");
		
		// Facebook login reward
		_languageDictionary.Add("Facebook login reward popup title", "Anmelde-Belohnung");
		// One slot for the coin reward. With 500 the closing sentence reads "Zur Belohnung
		// bekommst du 500 Münzen."
		_languageDictionary.Add("Facebook login reward popup message", "Danke, dass du dich bei Facebook angemeldet hast. Zur Belohnung bekommst du {0} M\u00fcnzen.");
		
		// Connection error
		_languageDictionary.Add("Connection error popup title", "Verbindungsfehler");
		_languageDictionary.Add("Connection error popup message", "Leider scheint es Probleme beim Aufbau einer Verbindung zum Server zu geben. Bitte versuche es sp\u00e4ter erneut.");
		
		// Space Scooter
		_languageDictionary.Add("Space Scooter", "Space Scooter");
		_languageDictionary.Add("Get a real Space Scooter", "Hol dir einen echten Space Scooter");
		_languageDictionary.Add("Open webshop", "Webshop \u00f6ffnen");
		
		_languageDictionary.Add("Like us on facebook", "Gib uns ein Like auf Facebook");
		// The single slot is filled with whatever reward text or amount is passed, e.g. "Hol dir
		// X".
		_languageDictionary.Add("Get like us reward", "Hol dir {0}");

		// Contests
		
		_languageDictionary.Add("Play for prizes", "Um Preise spielen");
		// Stores the same text as "Play" near the top, under a separate key.
		_languageDictionary.Add("Regular play", "Spielen");
		
		_languageDictionary.Add("Contests", "Wettbewerbe");
		_languageDictionary.Add("Contest results", "Wettbewerbsergebnisse");
		_languageDictionary.Add("Contests message", "W\u00e4hle den Preis, um den du spielen m\u00f6chtest!");
		_languageDictionary.Add("No contests message", "Zurzeit gibt es keine neuen Wettbewerbe");
		_languageDictionary.Add("No contest results message", "Es gibt keine neuen Ergebnisse f\u00fcr Wettbewerbe, an denen du teilgenommen hast");
		
		// Identical to the mission "Target score" value but a separate key, so contest wording can
		// diverge from mission wording.
		_languageDictionary.Add("Contest target score", "Erziele {0} Punkte");
		_languageDictionary.Add("Contest time left", "Endet in:");
		// \n is a C# newline escape and % is literal in composite formatting. Formatting with 25
		// gives a fixed first line, then "25% Rabatt-Code:", then an empty line, leaving space for
		// whatever text follows.
		_languageDictionary.Add("Contest voucher message", "Space Scooter\n{0}% Rabatt-Code:\n\n");
		
		_languageDictionary.Add("Contest rules", "Regeln");
		
		_languageDictionary.Add("Contest information", "Wettbewerbsinformationen");
		_languageDictionary.Add("Contest information message", "Du kannst echte Preise gewinnen, wenn du an unseren Sonderwettbewerben teilnimmst. W\u00e4hle einen Preis aus, um den du spielen m\u00f6chtest, erreiche die erforderliche Punktzahl, und schon hast du die Chance, den preis zu gewinnen.");
		
		_languageDictionary.Add("Contest rules and conditions", "Regeln & Teilnahmebedingungen");
		// The \n\n pairs create blank lines between paragraphs. This value and the iOS variant
		// below both end with \n\n, so if one is placed directly before the other, a blank line
		// separates them.
		_languageDictionary.Add("Contest rules and conditions message", "Du musst angemeldet und mit dem Internet verbunden sein.\n\nDie Gewinner werden per Zufall und allen Teilnehmern mit der erforderlichen Punktzahl ausgew\u00e4hlt.\n\nGewinner werden per E-Mail kontaktiert. Erreicht uns binnen einer Woche keine Antwort, w\u00e4hlen wir einen neuen Gewinner aus.\n\nDie Gewinner werden nicht unmittelbar nach dem Ende eines Wettbewerbs gek\u00fcrt. Die Auwahl kann einige Tage in Anspruch nehmen.\n\nWie oft es Preise und Wettbewerbe geben wird, legt Space Scooter fest.\n\nSpace Scooter beh\u00e4lt sich das Recht vor, jeden Wettbewerb nach eigenem Ermessen zu \u00e4ndern oder einzustellen.\n\n");
		_languageDictionary.Add("Contest rules and conditions message IOS", "Apple ist an diesem Wettbewerb weder als Sponsor noch in irgendeiner anderen Funktion oder Form beteiligt. Es gibt keine Apple-Produkte zu gewinnen.\n\n");
		
		_languageDictionary.Add("Contest won title", "Wettbewerbsergebnis");
		_languageDictionary.Add("Contest won message", "Herzlichen Gl\u00fcckwunsch, du hast diesen Preis gewonnen! Alle Gewinner werden kurz nach diesem Wettbewerb per E-Mail benachrichtigt.");
		_languageDictionary.Add("Contest won close", "Nett!");
		
		_languageDictionary.Add("Contest lost title", "Wettbewerbsergebnis");
		_languageDictionary.Add("Contest lost message", "Leider hast du diesen Preis nicht gewinnen k\u00f6nnen, daf\u00fcr aber etwas anderes!");
		
		_languageDictionary.Add("Contest success title", "Geschafft!");
		_languageDictionary.Add("Contest success message", "Du hast die Vorgabe dieses Wettbewerbs erf\u00fcllt und nun die Chance, diesen Preis zu gewinnen!");
		_languageDictionary.Add("Contest success close", "Nett!");
		
		_languageDictionary.Add("Contest failure title", "Schade!");
		_languageDictionary.Add("Contest failure message", "Du hast die Vorgabe dieses Wettbewerbs leider nicht erf\u00fcllen k\u00f6nnen, doch du kannst es gerne noch einmal versuchen!");
		// Uses plain "OK" instead of the "Nett!" used by the other contest close keys. Each button
		// text is set independently per key.
		_languageDictionary.Add("Contest failure close", "OK");
		
		_languageDictionary.Add("Contest completion submit failure title", "Abschluss des Wettbewerbs nicht versandt");
		_languageDictionary.Add("Contest completion submit failure message", "Leider konnte dein Abschluss dieses Wettbewerbs nicht an den Server versandt werden. M\u00f6chtest du es noch einmal versuchen?");
		// Cancel and confirm labels get their own keys for this popup, even though the value
		// matches the generic "Cancel" entry.
		_languageDictionary.Add("Contest completion submit failure cancel", "Abbrechen");
		_languageDictionary.Add("Contest completion submit failure confirm", "Erneut versuchen");
		
		_languageDictionary.Add("Contest login required message", "Wenn du um Preise spielen m\u00f6chtest, musst du dich anmelden");
		
		// "Email required" is a field label, separate from the "Email" key further down, although
		// both hold similar text.
		_languageDictionary.Add("Email required", "E-Mail-Adresse");
		_languageDictionary.Add("Contest email required message", "Wenn du um Preise spielen m\u00f6chtest, musst du deine E-Mail-Adresse angeben");
		
		_languageDictionary.Add("Contest login success title", "Anmeldung erfolgreich");
		_languageDictionary.Add("Contest login success starting message", "Nun kannst du um die Preise deiner Wahl spielen!");
		_languageDictionary.Add("Contest login success already completed message", "An diesem Wettbewerb nimmst du bereits teil.");
		
		_languageDictionary.Add("Login", "Anmelden");
		// "Login" and "Log in" both map to "Anmelden". Under ordinal matching they are distinct
		// keys, so both spellings resolve.
		_languageDictionary.Add("Log in", "Anmelden");
		_languageDictionary.Add("Log in with Facebook", "Mit Facebook anmelden");
		_languageDictionary.Add("Email", "E-Mail");
		_languageDictionary.Add("Password", "Passwort");
		_languageDictionary.Add("Repeat password", "Passwort wiederholen");
		_languageDictionary.Add("Register", "Registrieren");
		_languageDictionary.Add("Username", "Benutzername");
		_languageDictionary.Add("Reset password", "Passwort zur\u00fccksetzen");
		_languageDictionary.Add("Sex", "Geschlecht");
		_languageDictionary.Add("Age", "Alter");
		_languageDictionary.Add("I agree text", "JA, ich m\u00f6chte \u00fcber die weitere Entwicklung von Messi Space Scooter und den Gewinner des Wettbewerbs informiert werden");
		
		_languageDictionary.Add("Reset password popup message", "Gib unten deine E-Mail-Adresse ein, um dein Passwort zur\u00fcckzusetzen");
		_languageDictionary.Add("Reset password success message", "Wir haben dir eine Anleitung zum Zur\u00fccksetzen deines Passworts per E-Mail zugeschickt.");
		
		_languageDictionary.Add("Unknown email title", "Unbekannte E-Mail-Adresse");
		_languageDictionary.Add("Unknown email message", "Die von dir angegebene E-Mail-Adresse ist unbekannt.");
		_languageDictionary.Add("Invalid input", "Ung\u00fcltige Eingabe");
		_languageDictionary.Add("Invalid input message", "Ein Teil deiner Eingabe ist ung\u00fcltig.");
		_languageDictionary.Add("Invalid login title", "Ung\u00fcltige Anmeldung");
		_languageDictionary.Add("Invalid login message", "Mit dem angegebenen Benutzernamen bzw. der angegebenen E-Mail-Adresse und dem Passwort konntest du nicht angemeldet werden.");
		_languageDictionary.Add("Invalid username title", "Ung\u00fcltiger Benutzername");
		// The length limits and the '@' rule exist only inside this message text. Nothing here
		// checks input, so changing a limit means editing this text too.
		_languageDictionary.Add("Invalid username message", "Der eingegebene Benutzername ist ung\u00fcltig. Er sollte 3-20 Zeichen lang sein und kein '@' enthalten.");
		_languageDictionary.Add("Invalid email title", "Ung\u00fcltige E-Mail-Adresse");
		_languageDictionary.Add("Invalid email message", "Die von dir angegebene E-Mail-Adresse ist ung\u00fcltig.");
		_languageDictionary.Add("Invalid password title", "Ung\u00fcltiges Passwort");
		// As with the username message, the 6-30 range is only text and is enforced nowhere in
		// this class.
		_languageDictionary.Add("Invalid password message", "Das eingegebene Passwort ist ung\u00fcltig. Er sollte 6-30 Zeichen lang sein.");
		_languageDictionary.Add("Passwords do not match message", "Die eingegebenen Passw\u00f6rter stimmen nicht \u00fcberein.");
		_languageDictionary.Add("Username not available title", "Benutzername nicht verf\u00fcgbar");
		_languageDictionary.Add("Username not available message", "Der eingegebene Benutzername ist nicht mehr verf\u00fcgbar.");
		_languageDictionary.Add("Email not available title", "E-Mail-Adresse nicht verf\u00fcgbar");
		_languageDictionary.Add("Email not available message", "Die eingegebene E-Mail-Adresse ist nicht mehr verf\u00fcgbar.");
		_languageDictionary.Add("No sex title", "Kein Geschlecht angegeben");
		_languageDictionary.Add("No sex message", "Du hast vergessen, dein Geschelcht anzugeben");
		_languageDictionary.Add("Invalid age title", "Ung\u00fcltiges Alter");
		_languageDictionary.Add("Invalid age message", "Das Alter, das du eingegeben hast, ist ung\u00fcltig");
		
		// ONE-TIME DIALOGUES

		_languageDictionary.Add("Tap to continue", "Zum Fortfahren antippen");
		
		// Tutorial start
		
		_languageDictionary.Add("Dialog tutorial start 1", "Willkommen auf unserem Planeten Qorg. Schon viele Terraner waren bei uns.");
		_languageDictionary.Add("Dialog tutorial start 2", "Warum?");
		// The ellipsis and single quotes are ordinary characters here. Only braces would be
		// interpreted if the text were passed through string.Format.
		_languageDictionary.Add("Dialog tutorial start 3", "Weil wir wahren Helden zu unserem Wettbewerb ... 'einladen'. Du bist doch ein wahrer Held, oder?");
		_languageDictionary.Add("Dialog tutorial start 4", "Ich bin Messi. Ein ber\u00fchmter Fu\u00dfballspieler.");
		_languageDictionary.Add("Dialog tutorial start 5", "Das d\u00fcrfte reichen, sch\u00e4tze ich mal. Wei\u00dft du, wie man einen Space Scooter f\u00e4hrt?");
		_languageDictionary.Add("Dialog tutorial start 6", "Aber klar doch!");
		_languageDictionary.Add("Dialog tutorial start 7", "Na, dann zeig mir mal was du so drauf hast.");
		_languageDictionary.Add("Dialog tutorial start 8", "Wir brauchen dich bei der INTERGALAKTISCHEN SPACE SCOOTER CHALLENGE!");
		
		// Tutorial end
		
		_languageDictionary.Add("Dialog tutorial end 1", "Gut gemacht! Du hast das Tutorial abgeschlossen, jetzt mach dich bereit f\u00fcr das eigentliche Rennen.");
		// Last tutorial-end line. The scene has two entries.
		_languageDictionary.Add("Dialog tutorial end 2", "Ich bin bereit auf die Welt gekommen.");

		// Boss 1 battle
		
		_languageDictionary.Add("Dialog boss 1 battle 1", "Gut gemacht! Du hast mich nicht entt\u00e4uscht, Messi. Doch das war erst der Anfang.");
		_languageDictionary.Add("Dialog boss 1 battle 2", "Danke! Ich gehe keiner Herausforderung aus dem Weg.");
		_languageDictionary.Add("Dialog boss 1 battle 3", "Klar, aber meinen Raketen vielleicht schon? Falls nicht, solltest du den Bildschirm zweimal antippen, um einen Schild einzusetzen.");
		_languageDictionary.Add("Dialog boss 1 battle 4", "Du solltest dich besser beeilen, sonst ist das Portal zum n\u00e4chsten Planeten vielleicht schon wieder zu.");
		_languageDictionary.Add("Dialog boss 1 battle 5", "Gehen wir!");

		// Boss battle 1 defeat

		_languageDictionary.Add("Dialog boss 1 defeat 1", "Diese Runde magst du gewonnen haben, doch wir sehen uns wieder!");
		
		// Boss 2 encounter
		
		_languageDictionary.Add("Dialog boss 2 encounter 1", "Sieh an, Qorg schickt uns also wieder so einen seltsam aussehenden Terraner.");
		// The apostrophe in "werd's" needs no escaping inside a double-quoted C# string.
		_languageDictionary.Add("Dialog boss 2 encounter 2", "Mal sehen, ob du mehr drauf hast als die Typen vor dir. Ich werd's dir nicht leicht machen!");
		_languageDictionary.Add("Dialog boss 2 encounter 3", "M\u00f6ge der Beste gewinnen.");
		_languageDictionary.Add("Dialog boss 2 encounter 4", "Ja, klar, egal ... Genug geredet, ab zum Rennen!");
		_languageDictionary.Add("Dialog boss 2 encounter 5", "Jawohl!");
		
		// Boss 2 battle
		
		_languageDictionary.Add("Dialog boss 2 battle 1", "Sieh an, sieh an. Ich hab ja schon geh\u00f6rt, dass du coole Tricks auf dem Space Scooter kannst, aber das war mal super!");
		_languageDictionary.Add("Dialog boss 2 battle 2", "Ich liebe meinen Space Scooter und ich wei\u00df, wie man damit umgeht!");
		_languageDictionary.Add("Dialog boss 2 battle 3", "Na, dann lass mal sehen, wie du mit meinen Raketen umgehst.");
		_languageDictionary.Add("Dialog boss 2 battle 4", "Oh, nein, nicht schon wieder!");
		
		// Boss 3 encounter
		
		_languageDictionary.Add("Dialog boss 3 encounter 1", "Du glaubst wohl du kannst mich schlagen, weil ich ein M\u00e4del bin, was?");
		_languageDictionary.Add("Dialog boss 3 encounter 2", "Nein, ich habe den allergr\u00f6\u00dften Respekt vor Athletinnen.");
		_languageDictionary.Add("Dialog boss 3 encounter 3", "Dann bist du wohl auch noch f\u00fcr Fair Play, was? Langweilig!");
		_languageDictionary.Add("Dialog boss 3 encounter 4", "Los, ab zum Rennen. Frauen und Kinder zuerst!");
		_languageDictionary.Add("Dialog boss 3 encounter 5", "Oh ... Wie charmant ...");
		
		// Boss 3 battle
		
		_languageDictionary.Add("Dialog boss 3 battle 1", "Sobald du dir was vorgenommen hast, h\u00e4lt dich nichts mehr auf, was? Aber hier ist jetzt Feierabend. Mich besiegt keiner!");
		_languageDictionary.Add("Dialog boss 3 battle 2", "Das werden wir ja noch sehen. Jetzt mach mal hin, ich hab da noch ein Fu\u00dfballspiel, das ich zu Ende spielen muss!");
		_languageDictionary.Add("Dialog boss 3 battle 3", "Hoppla ... Hat dir das denn keiner gesagt? Die Rennen hier gehen ewig, die nehmen nicht einfach ein Ende!");
		_languageDictionary.Add("Dialog boss 3 battle 4", "\u00c4h ... nein, das hat mir keiner gesagt. Wie komm ich denn dann wieder nach Hause?");
		_languageDictionary.Add("Dialog boss 3 battle 5", "Ich w\u00fcsste schon, wo wir dich klonen k\u00f6nnten. So k\u00f6nntest du hier bleiben, und wir schicken dann einen Klon zur\u00fcck zur Erde.");
		_languageDictionary.Add("Dialog boss 3 battle 6", "Wir klonen uns hier st\u00e4ndig!");
		_languageDictionary.Add("Dialog boss 3 battle 7", "Von wegen! In diesem Universum kann es nur einen Messi geben!");
		_languageDictionary.Add("Dialog boss 3 battle 8", "Ist ja schon gut, reg dich ab. Du kannst nach Hause, wann immer du auch willst.");
		_languageDictionary.Add("Dialog boss 3 battle 9", "W\u00e4re halt sch\u00f6n, noch ein paar Rennen zu machen, wei\u00dft du?");
		_languageDictionary.Add("Dialog boss 3 battle 10", "Sch\u00e4tze schon, dass ich noch ein wenig hier bleiben k\u00f6nnte. Na, dann lass uns doch dieses Rennen hier zu Ende bringen!");
		
		// Boss battle 3 defeat
		
		_languageDictionary.Add("Dialog boss 3 defeat 1", "Gut gemacht, du bist wirklich ein wahrer Held!");
		_languageDictionary.Add("Dialog boss 3 defeat 2", "Doch es gibt noch mehr Herausforderungen zu meistern und Highscores zu knacken ...");
		
		// Facebook
		
		_languageDictionary.Add("Facebook invite friends success popup title", "Freunde eingeladen");
		_languageDictionary.Add("Facebook invite friends success popup message", "Die Einladung wurde an die ausgew\u00e4hlten Freunde versandt.");
		_languageDictionary.Add("Facebook invite friends error popup title", "Hoppla!");
		_languageDictionary.Add("Facebook invite friends error popup message", "Da ist etwas mit deiner Anfrage schief gelaufen. Versuche es sp\u00e4ter erneut.");
		_languageDictionary.Add("Facebook invite friends native title", "Freunde einladen");
		// The slot opens the sentence. Formatting with "Spieler" gives "Spieler lädt dich zu …
		// ein." with the rest of the text unchanged.
		_languageDictionary.Add("Facebook invite friends native message", "{0} l\u00e4dt dich zu Messi Space Scooter ein.");
		
		// The final entry. The method returns nothing; the filled table is left in
		// _languageDictionary for later lookups.
		_languageDictionary.Add("Contest waiting for result", "Auf Ergebnis warten");
	}
}
