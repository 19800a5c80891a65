/*
 * Builds the Dutch text table for the game's interface by overriding FillDictionary from Language
 * and replacing the inherited _languageDictionary with a new dictionary. Each entry maps an
 * English lookup key to the Dutch string shown on screen. Most keys are written-out phrases. A few
 * are the enum member names of SystemLanguage values, so the name of each language can also be
 * found by key. Many values carry numbered placeholders such as {0}, or start or end with
 * punctuation and spaces, and the code that builds on-screen text must fill or join them. This
 * class has no lookup code of its own; it only fills the table.
 */
using UnityEngine;
using System.Collections.Generic;

/// &lt;summary&gt;
/// Class that takes care of Dutch translations of text.
/// &lt;/summary&gt;
public class LanguageDutch : Language
{
	#region public

	#region methods

	/// <summary>
	/// Does nothing beyond base construction, so this class adds no entries until FillDictionary is
	/// called.
	/// </summary>
	public LanguageDutch()
	{}

	/// &lt;summary&gt;
	/// Reset the dictionary and fill it with Dutch translations.
	/// &lt;/summary&gt;
	public override void FillDictionary()
	{
		// Builds a new dictionary on every call instead of clearing the old one. Calling
		// FillDictionary a second time therefore starts from an empty table and cannot hit a
		// duplicate-key error from the first fill. Any reference to the previous dictionary held
		// elsewhere still points at the old object.
		_languageDictionary = new Dictionary<string, string>();

		// Dictionary.Add throws ArgumentException when a key is already present, so each key may
		// appear only once in this method. An added duplicate breaks the whole fill at that line,
		// and the entries after it are never added. The parameterless constructor uses the default
		// string comparer, which is ordinal and case-sensitive, so keys must be looked up exactly
		// as written here.
		_languageDictionary.Add("Yes", "Ja");
		_languageDictionary.Add("No", "Nee");
		// The entry is still needed even though the Dutch value equals the key, because a lookup
		// only succeeds when the key is present.
		_languageDictionary.Add("OK", "OK");
		_languageDictionary.Add("Start", "Start");
		_languageDictionary.Add("Restart", "Opnieuw");
		// Several keys in this table map to the same Dutch value (for example "Play" and, further
		// down, "Regular play" both give "Speel"). Only keys must be unique. Values may repeat
		// freely.
		_languageDictionary.Add("Resume", "Speel verder");
		_languageDictionary.Add("Play", "Speel");
		_languageDictionary.Add("Main menu", "Menu");
		_languageDictionary.Add("Next", "Volgende");
		_languageDictionary.Add("Buy", "Koop");
		_languageDictionary.Add("Select", "Selecteer");
		_languageDictionary.Add("Selected", "Geselecteerd");
		_languageDictionary.Add("Challenges", "Uitdagingen");
		_languageDictionary.Add("Missions", "Missies");
		_languageDictionary.Add("Weekly challenge", "Wekelijkse uitdaging");
		_languageDictionary.Add("Player", "Speler");
		_languageDictionary.Add("Characters", "Karakters");
		// This key differs from a later key only by its trailing "s". Both are separate entries
		// and must stay distinct to avoid a duplicate-key exception.
		_languageDictionary.Add("Space Scooters", "Space Scooters");
		_languageDictionary.Add("Shop", "Winkel");
		_languageDictionary.Add("IAP shop", "Aankopen");
		_languageDictionary.Add("Restore purchases", "Herstel aankopen");
		_languageDictionary.Add("Leaderboard", "Klassement");
		_languageDictionary.Add("Friends", "Vrienden");
		_languageDictionary.Add("Settings", "Instellingen");
		
		// The value adds an exclamation mark that the key does not have, so callers should not
		// append their own.
		_languageDictionary.Add("Free", "Gratis!");
		_languageDictionary.Add("Gives you", "Geeft je");
		// The value is lowercase, unlike most others, so it reads correctly when placed in the
		// middle of a sentence.
		_languageDictionary.Add("And", "en");
		_languageDictionary.Add("Score", "Score");
		_languageDictionary.Add("Base score", "Basisscore");
		_languageDictionary.Add("Coins bonus", "Bonus van munten");
		_languageDictionary.Add("Highscore", "Highscore");
		_languageDictionary.Add("Highscores", "Highscores");
		_languageDictionary.Add("New highscore", "Nieuwe highscore!");
		_languageDictionary.Add("Weekly challenge reward", "Beloning voor voltooiing");
		// Singular and plural forms are separate keys, and the caller picks one by count. For
		// example, with 1 put in for {0} the singular reads "1 dag", and with 3 the plural reads
		// "3 dagen". Both values hold a single placeholder.
		_languageDictionary.Add("Remaining day", "{0} dag");
		_languageDictionary.Add("Remaining days", "{0} dagen");
		_languageDictionary.Add("Challenge ends in", "Uitdaging eindigt over");
		_languageDictionary.Add("New challenge in", "Nieuwe uitdaging over");
		_languageDictionary.Add("Facebook login", "Log in op Facebook");
		_languageDictionary.Add("Facebook permissions", "Facebookpermissies");
		// The text is a full sentence with its own final period. This and the other long message
		// values are plain literals with no placeholders.
		_languageDictionary.Add("Facebook explanation", "Deze game zal nooit iets op je Facebookpagina plaatsen, maar heeft publicatiepermissies nodig om je highscore te kunnen uploaden.");

		_languageDictionary.Add("Single use", "Eenmalig gebruik");
		_languageDictionary.Add("Upgrades", "Verbeteringen");
		// The placeholder comes after a colon and space inside the value. With 4 it reads
		// "Voorraad: 4".
		_languageDictionary.Add("Available amount", "Voorraad: {0}");
		_languageDictionary.Add("Random reward", "Willekeurige beloning");
		_languageDictionary.Add("Skip mission", "Voltooi missie");
		_languageDictionary.Add("Skip missions", "Voltooi missies");
		// Both mission-skip values take one argument each. In the description the argument sits
		// inside single quotes that are part of the text.
		_languageDictionary.Add("Skip mission subtitle", "Missie {0}");
		_languageDictionary.Add("Skip mission description", "Voltooit direct '{0}'");
		
		_languageDictionary.Add("Language select", "Taal");
		_languageDictionary.Add("Sound effects", "Geluidseffecten");
		_languageDictionary.Add("Music", "Muziek");
		_languageDictionary.Add("Achievements", "Prestaties");
		_languageDictionary.Add("Information", "Informatie");
		_languageDictionary.Add("Logout", "Uitloggen");
		_languageDictionary.Add("Reset tutorial", "Uitleg herstarten");
		_languageDictionary.Add("Notifications", "Notificaties");
		_languageDictionary.Add("Privacy policy", "Privacybeleid");
		_languageDictionary.Add("Privacy policy message", "Het privacybeleid kan bekeken worden door op de knop hieronder te drukken.");
		_languageDictionary.Add("Support", "Ondersteuning");
		_languageDictionary.Add("Support message", "Support message");
		_languageDictionary.Add("Credits", "Credits");
		_languageDictionary.Add("Credits message", "Deze game is in opdracht van Space Scooter en Messi gemaakt door GARLATRO.");
		
		_languageDictionary.Add("Revive popup title", "Oef!");
		// Takes three placeholders in order. For example, the values 1, Hersteldrankje and 4 give
		// "Wil je doorgaan voor 1 Hersteldrankje? Je hebt er 4." Any code that fills this value
		// must supply all three.
		_languageDictionary.Add("Revive popup message", "Wil je doorgaan voor {0} {1}? Je hebt er {2}.");
		
		_languageDictionary.Add("Surprise reveal popup title", "Verrassingspakket");
		_languageDictionary.Add("Surprise reveal open", "Open!");
		// Several close-button keys across this table share the value "Super!". Each popup still
		// needs its own key.
		_languageDictionary.Add("Surprise reveal close", "Super!");

		_languageDictionary.Add("Weekly challenge reward popup title", "Uitdaging volbracht!");
		_languageDictionary.Add("You collected", "Verzameld");
		_languageDictionary.Add("You earned", "Je verdient");
		_languageDictionary.Add("Weekly challenge reward close", "Super!");
		
		_languageDictionary.Add("Quit game popup title", "Game afsluiten?");
		_languageDictionary.Add("Quit game popup message", "Weet je zeker dat je de game wilt afsluiten?");
		
		_languageDictionary.Add("End run popup title", "Ronde afbreken?");
		_languageDictionary.Add("End run popup message", "Weet je zeker dat je deze ronde wilt afbreken? Alle voortgang zal verloren gaan.");

		// The same single placeholder appears in both the title and the message, so the same
		// argument fills both.
		_languageDictionary.Add("Insufficient coins popup title", "Niet genoeg {0}");
		_languageDictionary.Add("Insufficient coins popup message", "Je hebt niet genoeg {0}. Wil je hier meer van kopen?");
		
		_languageDictionary.Add("Retry Facebook popup title", "Oeps!");
		_languageDictionary.Add("Retry Facebook popup message", "De highscores konden niet worden opgehaald. Opnieuw proberen?");
		
		_languageDictionary.Add("Facebook login error popup title", "Oeps!");
		_languageDictionary.Add("Facebook login error message", "Er is iets misgegaan met het inloggen op Facebook. Probeer het alsjeblieft opnieuw.");
		
		_languageDictionary.Add("Facebook no friends permission popup title", "Permissies vereist");
		_languageDictionary.Add("Facebook no friends permission popup message", "Om gebruik te kunnen maken van highscores, moet je de 'vriendenpermissie' toestemming geven om je score met die van anderen te vergelijken. Probeer het alsjeblieft opnieuw.");

		_languageDictionary.Add("Facebook no publish permission popup title", "Permissies vereist");
		_languageDictionary.Add("Facebook no publish permission popup message", "Om gebruik te kunnen maken van highscores, moet je de 'publicatiepermissie' toestemming geven om je score te delen. Deze game zal nooit iets op je Facebookpagina plaatsen. Probeer het alsjeblieft opnieuw.");

		_languageDictionary.Add("Game Center log in popup title", "Niet ingelogd");
		_languageDictionary.Add("Game Center log in popup message", "Je bent niet ingelogd bij Game Center. Ga naar Instellingen > Game Center om in te loggen.");

		_languageDictionary.Add("Purchases restored popup title", "Aankopen hersteld");
		_languageDictionary.Add("Purchases restored popup message", "Alle herstelbare aankopen zijn hersteld.");

		// Keys here and in the next entry must be matched character for character as written,
		// including the spelling of the word in the key.
		_languageDictionary.Add("IAP succes popup title", "Aankoop succesvol");
		_languageDictionary.Add("IAP succes popup message", "Je aankoop was succesvol, bedankt!");

		_languageDictionary.Add("IAP failure popup title", "Actie mislukt");
		_languageDictionary.Add("IAP failure popup message", "Excuses, er was een onverwacht probleem met de winkel.");

		_languageDictionary.Add("Rate us popup title", "App beoordelen?");
		_languageDictionary.Add("Rate us popup message", "Bedankt voor het spelen van deze game. Wil je deze app beoordelen?");
		// These two generic button keys carry no popup name, so any dialog can use them.
		_languageDictionary.Add("Not now", "Niet nu");
		_languageDictionary.Add("Never", "Nooit");
		
		_languageDictionary.Add("No video available popup title", "Oeps!");
		_languageDictionary.Add("No video available popup message", "Er is iets misgegaan met het tonen van de video. Probeer het later nog eens.");

		_languageDictionary.Add("Rewards", "Beloningen");
		_languageDictionary.Add("Multiplier increase", "Toename vermenigvuldiger");
		_languageDictionary.Add("Progress", "Voortgang");

		_languageDictionary.Add("Complete other missions", "Voltooi je andere missies");
		
		// The suffix starts with a space, so it can be joined straight onto a target sentence. For
		// example, "Verzamel 500 munten" plus this suffix gives "Verzamel 500 munten in één
		// ronde".
		_languageDictionary.Add("Single run suffix", " in één ronde");
		// The value starts with a comma and a space for direct appending. With 200 for {0} it adds
		// ", 200 te gaan".
		_languageDictionary.Add("Progress suffix", ", {0} te gaan");
		// Target sentences take the count in {0}. Those with {1} also take a second argument
		// placed after the count. For instance, "Target buy consumables" with 3 and Schilden reads
		// "Koop 3 Schilden".
		_languageDictionary.Add("Target complete runs", "Voltooi {0} rondes");
		_languageDictionary.Add("Target coins", "Verzamel {0} munten");
		_languageDictionary.Add("Target score", "Verdien {0} punten");
		_languageDictionary.Add("Target jump", "Spring {0} keer");
		_languageDictionary.Add("Target duck", "Buk {0} keer");
		// This value and the one under "Target revives" have the same Dutch pattern, but they are
		// reached through different keys.
		_languageDictionary.Add("Target powerup", "Pak {0} {1} op");
		_languageDictionary.Add("Target shield", "Gebruik {0} {1}");
		_languageDictionary.Add("Target revives", "Pak {0} {1} op");
		// Items named inside this and the next two values are fixed text, not placeholders.
		// Changing an item's display name elsewhere in the table does not change these sentences.
		_languageDictionary.Add("Target use revive", "Speel {0} keer verder na een botsing");
		_languageDictionary.Add("Target use headstarts", "Gebruik {0} keer een Startraket");
		_languageDictionary.Add("Target use score triplers", "Gebruik {0} keer een Bonusvermenigvuldiger");
		_languageDictionary.Add("Target buy consumables", "Koop {0} {1}");
		_languageDictionary.Add("Target coins in space", "Verzamel {0} munten in de ruimte");
		_languageDictionary.Add("Target coins with magnet", "Pak {0} munten op met de Geldmagneet");
		_languageDictionary.Add("Target visit planets", "Bezoek alle {0} de planeten");
		_languageDictionary.Add("Target space", "Reis {0} keer door de ruimte");
		// The count comes after the {1} argument in the Dutch word order. With 2 and Qorg it reads
		// "Versla 2 Qorg keer".
		_languageDictionary.Add("Target defeat boss", "Versla {0} {1} keer");
		_languageDictionary.Add("Target spend coins", "Geef {0} munten uit");
		// Restriction values begin with ", " so they can be appended after a target sentence
		// without an extra separator.
		_languageDictionary.Add("Restriction coins", ", zonder munten te verzamelen");
		_languageDictionary.Add("Restriction coins in space", ", zonder in de ruimte munten te verzamelen");

		// The notification title and body are two separate keys, so each can be read on its own.
		_languageDictionary.Add("Weekly notification title", "Messi Space Scooter Game");
		_languageDictionary.Add("Weekly notification body", "Een nieuwe wekelijkse uitdaging is gestart");

		// Item names come in singular and plural keys. The plural key adds an "s" to the singular
		// key, and the caller chooses between them by count.
		_languageDictionary.Add("Coin", "Munt");
		_languageDictionary.Add("Coins", "Munten");
		// Pack descriptions take the amount in {0}. With 1000 this one reads "Geeft je 1000
		// munten".
		_languageDictionary.Add("Coins pack description", "Geeft je {0} munten");
		_languageDictionary.Add("Shield", "Schild");
		_languageDictionary.Add("Shields", "Schilden");
		// An item's description and its upgrade description are separate keys, so the shop text
		// and the upgrade text can differ.
		_languageDictionary.Add("Shield description", "Laat je tegen een obstakel botsen zonder te crashen");
		_languageDictionary.Add("Shield upgradable description", "Verbetert de duur van je Schild");
		_languageDictionary.Add("Headstart", "Startraket");
		_languageDictionary.Add("Headstarts", "Startraketten");
		_languageDictionary.Add("Headstart description", "Laat je de eerste meters versneld afleggen");
		_languageDictionary.Add("Score tripler", "Bonusvermenigvuldiger");
		_languageDictionary.Add("Score triplers", "Bonusvermenigvuldigers");
		// The factor 3 is fixed in the text, not filled from a placeholder.
		_languageDictionary.Add("Score tripler description", "Verhoogt je vermenigvuldiger tijdens de hele ronde met 3");
		_languageDictionary.Add("Coin magnet", "Geldmagneet");
		_languageDictionary.Add("Coin magnets", "Geldmagneten");
		_languageDictionary.Add("Coin magnet description", "Verbetert de duur van je Geldmagneet");
		_languageDictionary.Add("Score doubler", "Scoreverdubbelaar");
		_languageDictionary.Add("Score doublers", "Scoreverdubbelaars");
		_languageDictionary.Add("Score doubler description", "Verbetert de duur van je Scoreverdubbelaar");
		_languageDictionary.Add("Boost", "Straalmotor");
		_languageDictionary.Add("Boosts", "Straalmotoren");
		_languageDictionary.Add("Boost description", "Verbetert de duur van je Straalmotor");
		_languageDictionary.Add("High jump", "Supersprong");
		_languageDictionary.Add("High jumps", "Supersprongen");
		_languageDictionary.Add("Revive", "Hersteldrankje");		
		_languageDictionary.Add("Revives", "Hersteldrankjes");
		_languageDictionary.Add("Revives pack description", "Geeft je {0} Hersteldrankjes");
		// Category and item keys share this dictionary with every other key, so a new item name
		// must not reuse any key already added above or below.
		_languageDictionary.Add("Goods", "Speciale aankopen");
		_languageDictionary.Add("Coin doubler", "Geldverdubbelaar");
		_languageDictionary.Add("Coin doubler short description", "Dubbele munten");
		_languageDictionary.Add("Coin doubler description", "Verdubbelt elke munt die je oppakt");
		_languageDictionary.Add("Surprise crate", "Verrassingspakket");
		_languageDictionary.Add("Surprise crates", "Verrassingspakketten");
		// The list of rewards is fixed text, not built from the item names above.
		_languageDictionary.Add("Surprise crate description", "Geeft je munten, Schilden, Hersteldrankjes, Startraketten of Bonusvermenigvuldigers");
		// Pack names are told apart only by the trailing number in the key. A new pack needs the
		// next unused number to avoid a duplicate key.
		_languageDictionary.Add("Coins pack 1", "Muntenvoorraad 1");
		_languageDictionary.Add("Coins pack 2", "Muntenvoorraad 2");
		_languageDictionary.Add("Coins pack 3", "Muntenvoorraad 3");
		_languageDictionary.Add("Coins pack 4", "Muntenvoorraad 4");
		_languageDictionary.Add("Coins pack 5", "Muntenvoorraad 5");
		_languageDictionary.Add("Revives pack 1", "Voorraad Hersteldrankjes 1");
		_languageDictionary.Add("Revives pack 2", "Voorraad Hersteldrankjes 2");
		_languageDictionary.Add("Revives pack 3", "Voorraad Hersteldrankjes 3");
		_languageDictionary.Add("Outfits", "Outfits");
		// The single placeholder takes the name of whatever must be bought first.
		_languageDictionary.Add("Unlock first", "Koop eerst {0}");

		_languageDictionary.Add("Messi", "Messi");
		// Boss keys are numbered, and the outfit and dialog keys further down repeat that number
		// as part of their own keys.
		_languageDictionary.Add("Boss 1", "Qorg");
		_languageDictionary.Add("Boss 2", "Officer Dash");
		_languageDictionary.Add("Boss 3", "Nova");

		// Outfit keys for the player character mix names and numbers. Another key of this kind is
		// added later in the method; where an entry sits in the method makes no difference to
		// lookup.
		_languageDictionary.Add("Messi Outfit Scooter", "Space Scooter shirt");
		_languageDictionary.Add("Messi Outfit Messi", "Messi shirt");
		_languageDictionary.Add("Messi Outfit 3", "Sportoutfit");
		_languageDictionary.Add("Messi Outfit 4", "Ruimtepak");

		// Outfits of different bosses may share a Dutch value, as "Ruimtepak" does. The keys stay
		// distinct through the boss number.
		_languageDictionary.Add("Boss 1 Outfit 1", "Ruimtepak");
		_languageDictionary.Add("Boss 1 Outfit 2", "Duister kostuum");
		_languageDictionary.Add("Boss 1 Outfit 3", "Berenpyjama");

		_languageDictionary.Add("Boss 2 Outfit 1", "Ruimtepak");
		_languageDictionary.Add("Boss 2 Outfit 2", "'Blitse' outfit");
		_languageDictionary.Add("Boss 2 Outfit 3", "Duistere Dash-outfit");

		_languageDictionary.Add("Boss 3 Outfit 1", "Gevleugeld pak");
		_languageDictionary.Add("Boss 3 Outfit 2", "'Duistere engel'-pak");
		_languageDictionary.Add("Boss 3 Outfit 3", "'Engel'-pak");

		// The letter suffix in these keys is the only thing that tells the four scooter entries
		// apart.
		_languageDictionary.Add("Scooter hero A", "Classic Space Scooter");
		_languageDictionary.Add("Scooter hero B", "Messi Space Scooter");
		_languageDictionary.Add("Scooter hero C", "Blauwe Space Scooter");
		_languageDictionary.Add("Scooter hero D", "Roze Space Scooter");

		// With a duration string such as 20% in {0} this reads "20% bonusduur".
		_languageDictionary.Add("Powerup duration bonus", "{0} bonusduur");
		_languageDictionary.Add("No bonus", "Geen bonus");
		_languageDictionary.Add("Me", "Ik");
		// Enum ToString returns the member name, so these keys are the plain strings "English",
		// "French" and so on. A SystemLanguage value turned into a string therefore finds its
		// Dutch name directly. A written-out key equal to any of these names would cause a
		// duplicate-key exception.
		_languageDictionary.Add(SystemLanguage.English.ToString(), "Engels");
		_languageDictionary.Add(SystemLanguage.French.ToString(), "Frans");
		_languageDictionary.Add(SystemLanguage.German.ToString(), "Duits");
		_languageDictionary.Add(SystemLanguage.Spanish.ToString(), "Spaans");
		_languageDictionary.Add(SystemLanguage.Dutch.ToString(), "Nederlands");
		_languageDictionary.Add(SystemLanguage.Turkish.ToString(), "Turks");
		_languageDictionary.Add(SystemLanguage.Russian.ToString(), "Russisch");
		// Member names without spaces, such as ChineseSimplified, become the keys, while the
		// values carry the spaced Dutch wording with the variant in parentheses.
		_languageDictionary.Add(SystemLanguage.ChineseSimplified.ToString(), "Chinees (vereenvoudigd)");
		_languageDictionary.Add(SystemLanguage.ChineseTraditional.ToString(), "Chinees (traditioneel)");
		_languageDictionary.Add(SystemLanguage.Japanese.ToString(), "Japans");
		_languageDictionary.Add(SystemLanguage.Indonesian.ToString(), "Indonesisch");
		
		// The double-tap text here is the same as the value of "Tip shield" apart from the capital
		// letter, but the two are separate keys.
		_languageDictionary.Add("Tutorial Double Tap", "Dubbeltik om een Schild te activeren");
		_languageDictionary.Add("Tutorial Completed", "Goed werk, het is je gelukt!");
		_languageDictionary.Add("Tutorial Swipe", "Swipe");
		
		// The prefix ends with a space, and the tip values below start in lowercase, so joining
		// them gives a full sentence. For example, "Tip: " plus the "Tip shield" value reads "Tip:
		// dubbeltik om een Schild te activeren".
		_languageDictionary.Add("Tip prefix", "Tip: ");
		_languageDictionary.Add("Tip hurry down", "swipe omlaag als je in de lucht bent om sneller te dalen");
		_languageDictionary.Add("Tip cancel boost", "breek een Straalmotorvlucht af door omlaag te swipen");
		_languageDictionary.Add("Tip shield", "dubbeltik om een Schild te activeren");
		_languageDictionary.Add("Tip upgrades", "koop verbeteringen om je te helpen een hogere score te halen");
		_languageDictionary.Add("Tip score doubler", "de Scoreverdubbelaar verdubbelt tijdelijk je vermenigvuldiger");
		// The figure 10 is fixed text in the value and is not filled from a placeholder.
		_languageDictionary.Add("Tip coins bonus", "elke munt die je verzamelt levert je 10 extra punten op");
		_languageDictionary.Add("Tip finish missions", "voltooi missies om je vermenigvuldiger te verhogen");
		_languageDictionary.Add("Tip finish missions 2", "voltooi missies om Verrassingspakketten te verdienen");

		_languageDictionary.Add("Cancel", "Annuleren");
		_languageDictionary.Add("Submit", "Versturen");
		_languageDictionary.Add("Tap to play", "Tik om te spelen!");
		_languageDictionary.Add("Tap", "Tik!");
		// A late entry in the outfit series. Order in this method does not affect lookup, but the
		// key must not repeat an outfit key added earlier.
		_languageDictionary.Add("Messi Outfit 5", "Gestreept shirt");

		_languageDictionary.Add("Results", "Resultaten");
		_languageDictionary.Add("Completed", "Voltooid");
		_languageDictionary.Add("Invite friends", "Vrienden uitnodigen");

		_languageDictionary.Add("Combination pack starter", "Starterspakket");
		_languageDictionary.Add("Combination pack starter short description", "Van alles wat");
		// Takes three amounts in the order coins, shields, revives. With 500, 2 and 1 it reads
		// "Geeft je 500 munten, 2 Schilden en 1 Hersteldrankjes", because the plural nouns are
		// fixed text.
		_languageDictionary.Add("Combination pack starter description", "Geeft je {0} munten, {1} Schilden en {2} Hersteldrankjes");

		_languageDictionary.Add("Update available popup title", "Nieuwe update beschikbaar");
		// Store-specific messages use separate keys, and the caller chooses the one for the
		// running platform. Title and close button are shared by both.
		_languageDictionary.Add("Update available Android popup message", "Er is een nieuwe update beschikbaar. Download hem via de Google Play Store!");
		_languageDictionary.Add("Update available iOS popup message", "Er is een nieuwe update beschikbaar. Download hem via de Apple App Store!");
		_languageDictionary.Add("Update available popup close", "Nu downloaden!");

		_languageDictionary.Add("Facebook login reward popup title", "Inlogbeloning");
		// The single placeholder is the number of coins received.
		_languageDictionary.Add("Facebook login reward popup message", "Bedankt voor het inloggen bij Facebook. Je hebt {0} munten ontvangen.");
		
		_languageDictionary.Add("Connection error popup title", "Verbindingsprobleem");
		_languageDictionary.Add("Connection error popup message", "Sorry, er lijkt een probleem te zijn bij het verbinden met de server. Probeer het later nog eens.");

		_languageDictionary.Add("Space Scooter", "Space Scooter");
		_languageDictionary.Add("Get a real Space Scooter", "Koop een echte Space Scooter");
		_languageDictionary.Add("Open webshop", "Open webshop");

		_languageDictionary.Add("Like us on facebook", "Like ons op facebook");
		// The placeholder takes whatever reward text the caller supplies.
		_languageDictionary.Add("Get like us reward", "Ontvang {0}");

		_languageDictionary.Add("Play for prizes", "Speel voor prijzen");
		_languageDictionary.Add("Regular play", "Speel");
		_languageDictionary.Add("Contests", "Wedstrijden");
		_languageDictionary.Add("Contest results", "Wedstrijduitslagen");
		_languageDictionary.Add("Contests message", "Kies een prijs om voor te spelen!");
		_languageDictionary.Add("No contests message", "Er zijn op dit moment geen nieuwe wedstrijden");
		_languageDictionary.Add("No contest results message", "Er zijn geen uitslagen voor wedstrijden waar je aan hebt meegedaan");
		// With 5000 this reads "Scoor 5000 punten".
		_languageDictionary.Add("Contest target score", "Scoor {0} punten");
		// The value ends with a colon, so the remaining time is expected to follow it in separate
		// text.
		_languageDictionary.Add("Contest time left", "Eindigt over:");
		// Escape sequences become real line breaks, and the percent sign after {0} is a plain
		// character. With 20 the value reads three lines, "...\n20% kortingscode:\n\n", so any
		// text appended starts after a blank line.
		_languageDictionary.Add("Contest voucher message", "Space Scooter\n{0}% kortingscode:\n\n");
		_languageDictionary.Add("Contest rules", "Regels");
		_languageDictionary.Add("Contest information", "Wedstrijdinformatie");
		_languageDictionary.Add("Contest information message", "Je kunt echte prijzen verdienen door mee te doen met onze speciale wedstrijden. Kies een prijs om voor te spelen en behaal de benodigde score om kans te maken om te winnen.");
		_languageDictionary.Add("Contest rules and conditions", "Regels en voorwaarden");
		// Paragraphs are separated by "\n\n", and the value also ends with "\n\n". Text placed
		// after it, such as the platform-specific note in the next key, begins on a new paragraph.
		_languageDictionary.Add("Contest rules and conditions message", "Je moet ingelogd zijn en verbinding hebben met Internet om mee te kunnen doen.\n\nWinnaars worden willekeurig gekozen uit alle mensen die de benodigde score behaald hebben.\n\nWinnaars worden benaderd per e-mail. Als er binnen een week geen reactie wordt ontvangen, zal een nieuwe winnaar worden geselecteerd.\n\nWinnaars worden niet direct nadat een wedstrijd eindigt bepaald. Dit kan enkele dagen duren.\n\nDe prijzen en het aantal wedstrijden worden bepaald door Space Scooter.\n\nSpace Scooter behoudt zich het recht om wedstrijden te allen tijde te wijzigen of beëindigen.\n\n");
		// The platform note is a separate key that also ends with a blank line. It has no effect
		// unless the caller adds it to the rules text.
		_languageDictionary.Add("Contest rules and conditions message IOS", "Apple is niet als sponsor of op enige andere manier betrokken bij deze wedstrijden. Er worden geen Appleproducten weggegeven als prijzen.\n\n");
		_languageDictionary.Add("Contest won title", "Wedstrijduitslag");
		// Won, lost, success and failure each have their own title, message and close keys, and
		// some of these share values.
		_languageDictionary.Add("Contest won message", "Gefeliciteerd, je hebt deze prijs gewonnen! Alle winnaars zullen kort na het einde van deze wedstrijd worden benaderd per e-mail.");
		_languageDictionary.Add("Contest won close", "Super!");
		_languageDictionary.Add("Contest lost title", "Wedstrijduitslag");
		_languageDictionary.Add("Contest lost message", "Sorry, je hebt deze prijs niet gewonnen, maar je hebt toch iets verdiend!");
		_languageDictionary.Add("Contest success title", "Gelukt!");
		_languageDictionary.Add("Contest success message", "Je hebt het doel van deze wedstrijd gehaald en maakt nu kans op het winnen van de prijs!");
		_languageDictionary.Add("Contest success close", "Super!");
		_languageDictionary.Add("Contest failure title", "Helaas!");
		_languageDictionary.Add("Contest failure message", "Je hebt het doel van deze wedstrijd niet gehaald. Probeer het nog eens!");
		_languageDictionary.Add("Contest failure close", "OK");
		_languageDictionary.Add("Contest completion submit failure title", "Voltooiing niet verstuurd");
		// Cancel and confirm for this popup have their own keys even though similar generic keys
		// ("Cancel", "Retry") exist.
		_languageDictionary.Add("Contest completion submit failure message", "Sorry, je voltooiing van het doel van deze wedstrijd kon niet worden verstuurd naar de server. Wil je het nog een keer proberen?");
		_languageDictionary.Add("Contest completion submit failure cancel", "Annuleren");
		_languageDictionary.Add("Contest completion submit failure confirm", "Probeer opnieuw");
		_languageDictionary.Add("Contest login required message", "Om voor prijzen te kunnen spelen, moet je ingelogd zijn");
		// The value is the field label "E-mailadres", not a message, even though the key reads
		// like one.
		_languageDictionary.Add("Email required", "E-mailadres");
		_languageDictionary.Add("Contest email required message", "Om voor prijzen te kunnen spelen, moet je een e-mailadres opgeven");
		_languageDictionary.Add("Contest login success title", "Login geslaagd");
		_languageDictionary.Add("Contest login success starting message", "Je gaat nu spelen voor de door jou geselecteerde prijs!");
		_languageDictionary.Add("Contest login success already completed message", "Je doet al mee aan de gekozen wedstrijd.");

		// "Login" and "Log in" are different keys because lookup is exact. Each maps to its own
		// value.
		_languageDictionary.Add("Login", "Inloggen");
		_languageDictionary.Add("Log in", "Log in");
		_languageDictionary.Add("Log in with Facebook", "Log in met Facebook");
		_languageDictionary.Add("Email", "E-mail");
		_languageDictionary.Add("Password", "Wachtwoord");
		_languageDictionary.Add("Repeat password", "Herhaal wachtwoord");
		_languageDictionary.Add("Register", "Registreren");
		_languageDictionary.Add("Username", "Gebruikersnaam");
		_languageDictionary.Add("Reset password", "Wachtwoord herstellen");
		_languageDictionary.Add("Sex", "Geslacht");
		_languageDictionary.Add("Age", "Leeftijd");
		// The agreement text is a single literal with no placeholders.
		_languageDictionary.Add("I agree text", "JA, ik wil graag op de hoogte gehouden worden over de ontwikkelingen binnen de Messi Space Scooter Game en de prijswinnaars");
		_languageDictionary.Add("Reset password popup message", "Vul hieronder je e-mailadres in om je wachtwoord opnieuw in te stellen.");
		_languageDictionary.Add("Reset password success message", "Instructies voor het opnieuw instellen van je wachtwoord zijn naar je verstuurd per e-mail.");
		_languageDictionary.Add("Unknown email title", "Onbekend e-mailadres");
		_languageDictionary.Add("Unknown email message", "Het door jou ingevulde e-mailadres is onbekend.");
		_languageDictionary.Add("Invalid input", "Ongeldige invoer");
		_languageDictionary.Add("Invalid input message", "Een deel van je invoer was ongeldig.");
		_languageDictionary.Add("Invalid login title", "Ongeldige login");
		_languageDictionary.Add("Invalid login message", "Er kon niet worden ingelogd met de opgegeven combinatie van gebruikersnaam/e-mailadres en wachtwoord.");
		_languageDictionary.Add("Invalid username title", "Ongeldige gebruikersnaam");
		// The length limits 3-20 and 6-30 and the '@' rule are fixed text in these messages.
		// Nothing in this class ties them to the checks that actually validate input.
		_languageDictionary.Add("Invalid username message", "De ingevoerde gebruikersnaam is ongeldig. Hij moet 3-20 karakters lang zijn en mag geen '@' bevatten.");
		_languageDictionary.Add("Invalid email title", "Ongeldig e-mailadres");
		_languageDictionary.Add("Invalid email message", "Het ingevoerde e-mailadres is ongeldig.");
		_languageDictionary.Add("Invalid password title", "Ongeldig wachtwoord");
		_languageDictionary.Add("Invalid password message", "Het ingevoerde wachtwoord is ongeldig. Het moet 6-30 karakters bevatten.");
		// Unlike most error cases, this message has no matching title key of its own.
		_languageDictionary.Add("Passwords do not match message", "De ingevoerde wachtwoorden komen niet overeen.");
		_languageDictionary.Add("Username not available title", "Gebruikersnaam niet beschikbaar");
		_languageDictionary.Add("Username not available message", "De ingevoerde gebruikersnaam is niet meer beschikbaar.");
		_languageDictionary.Add("Email not available title", "E-mailadres niet beschikbaar");
		_languageDictionary.Add("Email not available message", "Het ingevoerde e-mailadres is niet meer beschikbaar.");
		_languageDictionary.Add("No sex title", "Geen geslacht opgegeven");
		_languageDictionary.Add("No sex message", "Je hebt geen geslacht gekozen");
		_languageDictionary.Add("Invalid age title", "Ongeldige leeftijd");
		_languageDictionary.Add("Invalid age message", "De leeftijd die je hebt ingevuld is ongeldig");

		// Dialog keys number each line of a conversation in order from 1. Gaps or repeated numbers
		// under one prefix only matter to code that steps through them by number.
		_languageDictionary.Add("Tap to continue", "Tik om verder te gaan");
		_languageDictionary.Add("Dialog tutorial start 1", "Welkom op de planeet Qorg. Veel aardlingen zijn je al voorgegaan.");
		_languageDictionary.Add("Dialog tutorial start 2", "Hoezo dat?");
		// The typographic quote marks are ordinary characters in the string.
		_languageDictionary.Add("Dialog tutorial start 3", "We... ‘vragen’... echte helden om mee te doen aan onze competitie. Je bent een echte held, toch?");
		_languageDictionary.Add("Dialog tutorial start 4", "Ik ben Messi. Ik ben een beroemde voetballer.");
		_languageDictionary.Add("Dialog tutorial start 5", "Dat is goed genoeg, lijkt mij. Heb je ervaring met rijden op een Space Scooter?");
		_languageDictionary.Add("Dialog tutorial start 6", "Natuurlijk!");
		_languageDictionary.Add("Dialog tutorial start 7", "Laat dan maar eens zien hoe goed je bent.");
		_languageDictionary.Add("Dialog tutorial start 8", "We hebben je nodig in de INTERGALACTISCHE SPACE SCOOTER-COMPETITIE!");
		
		// The tutorial end conversation uses the same numbering as the start one under its own
		// prefix.
		_languageDictionary.Add("Dialog tutorial end 1", "Goed gedaan! Je hebt de speluitleg voltooid, bereid je voor op de echte race.");
		_languageDictionary.Add("Dialog tutorial end 2", "Ik ben er klaar voor.");
		
		// Boss dialogs are grouped by boss number and by scene (encounter, battle, defeat), and
		// each group is numbered separately from 1.
		_languageDictionary.Add("Dialog boss 1 battle 1", "Uitstekend! Je hebt me niet teleurgesteld, Meneer Messi. Maar, we zijn nog maar net begonnen.");
		_languageDictionary.Add("Dialog boss 1 battle 2", "Dank je, ik ontwijk nooit een nieuwe uitdaging.");
		_languageDictionary.Add("Dialog boss 1 battle 3", "Ja, maar kun je ook mijn raketten ontwijken? Gebruik anders een schild door te dubbeltikken.");
		_languageDictionary.Add("Dialog boss 1 battle 4", "Schiet wel op, anders sluit het portaal naar de volgende planeet zich.");
		_languageDictionary.Add("Dialog boss 1 battle 5", "Waar wachten we nog op!");

		// The defeat scene for the first boss has a single line.
		_languageDictionary.Add("Dialog boss 1 defeat 1", "Deze ronde is voor jou, maar we zullen elkaar nog een keer ontmoeten!");
		
		// The second boss has encounter and battle scenes but no defeat key.
		_languageDictionary.Add("Dialog boss 2 encounter 1", "Zo, dus Qorg heeft weer een nieuwe aardbewoner weten te vinden.");
		_languageDictionary.Add("Dialog boss 2 encounter 2", "Laat maar eens zien of je beter bent dan degenen voor je. Ik zal het je niet makkelijk maken!");
		_languageDictionary.Add("Dialog boss 2 encounter 3", "Dat de beste moge winnen!");
		_languageDictionary.Add("Dialog boss 2 encounter 4", "Ja, ja... Genoeg gepraat, we gaan!");
		_languageDictionary.Add("Dialog boss 2 encounter 5", "Ja meneer!");
		
		_languageDictionary.Add("Dialog boss 2 battle 1", "Zozo... Ik had gehoord dat je leuke trucjes kon doen met een Space Scooter, maar dit was fantastisch!");
		_languageDictionary.Add("Dialog boss 2 battle 2", "Ik ben gek op mijn Space Scooter en weet hoe ik ermee om moet gaan!");
		_languageDictionary.Add("Dialog boss 2 battle 3", "Laat nu maar eens zien hoe je met mijn raketten omgaat.");
		_languageDictionary.Add("Dialog boss 2 battle 4", "O nee, niet weer!");
		
		// Encounter and battle scenes for the third boss use the same key pattern as the second
		// boss.
		_languageDictionary.Add("Dialog boss 3 encounter 1", "Jij denkt vast dat je me makkelijk kunt verslaan, alleen maar omdat ik een meisje ben?");
		_languageDictionary.Add("Dialog boss 3 encounter 2", "Nee hoor, ik heb juist heel veel respect voor vrouwelijke sporters.");
		_languageDictionary.Add("Dialog boss 3 encounter 3", "Dan heb je vast ook veel respect voor eerlijk spelen, saai hoor!");
		_languageDictionary.Add("Dialog boss 3 encounter 4", "Laten we racen. Dames gaan voor!");
		_languageDictionary.Add("Dialog boss 3 encounter 5", "Zo charmant...");

		// This battle scene is the longest, numbered 1 to 10. A line added in between needs
		// renumbering of the following keys.
		_languageDictionary.Add("Dialog boss 3 battle 1", "Als je een doel voor ogen hebt, ben je echt niet meer te stoppen hè? Maar dat stopt nu, ik laat me niet verslaan!");
		_languageDictionary.Add("Dialog boss 3 battle 2", "Dat gaan we zien, kom maar op. Ik moet nog steeds een voetbalwedstrijd afmaken!");
		_languageDictionary.Add("Dialog boss 3 battle 3", "Oeps... Heeft niemand je dat verteld? We stoppen nooit met racen, onze wedstrijd kent geen einde!");
		_languageDictionary.Add("Dialog boss 3 battle 4", "Eh... nee. Niemand heeft me dat verteld. Hoe moet ik dan thuiskomen?");
		_languageDictionary.Add("Dialog boss 3 battle 5", "Ik weet een plek waar we je kunnen klonen. Dan kun jij hier blijven en sturen we een kloon terug naar de aarde.");
		_languageDictionary.Add("Dialog boss 3 battle 6", "We klonen onszelf de hele tijd hier!");
		_languageDictionary.Add("Dialog boss 3 battle 7", "Ik niet! Er is maar plek voor één Messi in dit heelal!");
		_languageDictionary.Add("Dialog boss 3 battle 8", "Ja, oké, je hebt gelijk, rustig maar. Je kunt naar huis wanneer je maar wilt.");
		_languageDictionary.Add("Dialog boss 3 battle 9", "Het leek me alleen leuk om nog even verder te racen...");
		_languageDictionary.Add("Dialog boss 3 battle 10", "Ik denk dat ik nog wel even kan blijven. Kom op, we gaan weer verder!");

		// Defeat lines for the third boss are numbered 1 and 2.
		_languageDictionary.Add("Dialog boss 3 defeat 1", "Geweldig, je bent een echte held!");
		_languageDictionary.Add("Dialog boss 3 defeat 2", "Maar er zijn nog genoeg uitdagingen te verkennen en highscores om te overtreffen...");

		_languageDictionary.Add("Facebook invite friends success popup title", "Vrienden uitgenodigd");
		_languageDictionary.Add("Facebook invite friends success popup message", "Je uitnodiging is succesvol verstuurd aan de door jou geselecteerde vriend(en).");
		_languageDictionary.Add("Facebook invite friends error popup title", "Oeps!");
		_languageDictionary.Add("Facebook invite friends error popup message", "Er is iets misgegaan met je verzoek. Probeer het later nog eens.");
		_languageDictionary.Add("Facebook invite friends native title", "Vrienden uitnodigen");
		// The placeholder takes the inviting player's name, placed at the start of the sentence.
		_languageDictionary.Add("Facebook invite friends native message", "{0} nodigt je uit Messi Space Scooter Game te spelen.");

		// The last entry. A new entry can go anywhere in the method as long as its key is not
		// already used.
		_languageDictionary.Add("Contest waiting for result", "Wachten op uitslag");
	}

	#endregion

	#endregion
}
