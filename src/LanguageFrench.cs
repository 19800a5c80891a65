/// <summary>
/// Fills the translation table shared through the base `Language` class with French text, keyed
/// mostly by English phrases or short identifiers. `FillDictionary` first replaces whatever table
/// the static `_languageDictionary` field held with a new empty `Dictionary`. It then inserts each
/// pair with `Add`, grouped by screen or feature. `_languageDictionary` belongs to `Language`
/// itself, so all subclasses share one table, and the most recent fill replaces the previous one.
/// Some values are composite format strings with indexed items such as `{0}`, `{1}` and `{2}`, and
/// the language-name entries are keyed by the names of `UnityEngine.SystemLanguage` members rather
/// than by phrases.
/// </summary>
public class LanguageFrench : Language
{
	// PUBLIC INTERFACE

	/// <summary>
	/// Fills the dictionary.
	/// </summary>
	public override void FillDictionary()
	{
		// Assigning a new dictionary instead of adding to the old one matters because
		// `Dictionary.Add` throws `ArgumentException` for a key that is already present, so a
		// second call on an existing table would fail at its first entry. Starting empty also
		// means no key from a previous language survives, and a key missing below is absent after
		// this call. The default string comparer is case-sensitive and ordinal, so `"Ok"` would
		// not find the `"OK"` entry.
		Language._languageDictionary = new System.Collections.Generic.Dictionary<string, string>();
		
		// Basic words

		Language._languageDictionary.Add("Yes","Oui");
		Language._languageDictionary.Add("No","Non");
		// The value equals the key here, but the entry is still needed so that the key exists in
		// the table at all. The same holds for other unchanged pairs further down, such as
		// `"Missions"`, `"Score"` and `"Notifications"`.
		Language._languageDictionary.Add("OK","OK");
		Language._languageDictionary.Add("Start","Démarrer");
		Language._languageDictionary.Add("Restart","Redémarrer");
		Language._languageDictionary.Add("Resume","Continuer");
		Language._languageDictionary.Add("Play","Jouer");
		Language._languageDictionary.Add("Main menu","Menu principal");
		Language._languageDictionary.Add("Next","Suivant");
		Language._languageDictionary.Add("Buy","Acheter");
		// `"Select"` and `"Selected"` are separate keys because the table holds finished strings
		// only, with no inflection or grammar logic. Each tense, plural or gender form needs its
		// own entry.
		Language._languageDictionary.Add("Select","Sélectionner");
		Language._languageDictionary.Add("Selected","Sélectionné");
		
		// Start screen

		Language._languageDictionary.Add("Challenges","Défis");
		Language._languageDictionary.Add("Missions","Missions");
		Language._languageDictionary.Add("Weekly challenge","Défi hebdomadaire");
		Language._languageDictionary.Add("Player","Joueur");
		Language._languageDictionary.Add("Characters","Personnages");
		Language._languageDictionary.Add("Space Scooters","Space Scooters");
		Language._languageDictionary.Add("Shop","Magasin");
		// Keys do not have to resemble their values: `"IAP shop"` maps to `"Store"`. Lookups must
		// use the key text exactly as written in each `Add` call, including spaces and capitals.
		Language._languageDictionary.Add("IAP shop","Store");
		Language._languageDictionary.Add("Restore purchases","Restaurer les achats");
		Language._languageDictionary.Add("Leaderboard","Classement");
		Language._languageDictionary.Add("Friends","Amis");
		Language._languageDictionary.Add("Settings","Paramètres");
		// The value carries its own punctuation, French spacing before the exclamation mark
		// included. Text built from this entry gets the mark as part of the translation, not from
		// surrounding code.
		Language._languageDictionary.Add("Free","Gratuit !");
		Language._languageDictionary.Add("Gives you","Octroie");
		// The key is capitalised but the value `"et"` is lower case. Key case and value case are
		// independent, and this value reads as a word placed mid-sentence.
		Language._languageDictionary.Add("And","et");
		
		// End screen

		Language._languageDictionary.Add("Score","Score");
		Language._languageDictionary.Add("Base score","Score de base");
		Language._languageDictionary.Add("Coins bonus","Bonus pièces");
		Language._languageDictionary.Add("Highscore","Meilleur score");
		Language._languageDictionary.Add("Highscores","Meilleurs scores");
		Language._languageDictionary.Add("New highscore","Nouveau record !");
		Language._languageDictionary.Add("Weekly challenge reward","Récompense d'accomplissement");
		// `{0}` is a composite format item. For example, `String.Format("{0} jour", 1)` gives `"1
		// jour"`, and the plural entry on the next line with 5 gives `"5 jours"`. Choosing between
		// the singular and plural key is left to whoever reads the table; nothing here picks one
		// by count.
		Language._languageDictionary.Add("Remaining day","{0} jour");
		Language._languageDictionary.Add("Remaining days","{0} jours");
		// These two values are plain prefixes with no format item, so any remaining time has to be
		// placed after them rather than inserted into them.
		Language._languageDictionary.Add("Challenge ends in","Fin du défi dans");
		Language._languageDictionary.Add("New challenge in","Nouveau défi dans");
		
		// Facebook
		
		Language._languageDictionary.Add("Facebook login","Se connecter à Facebook");
		Language._languageDictionary.Add("Facebook permissions","Autorisations Facebook");
		// A short key can stand for a long sentence. Changing the wording only touches the value,
		// and the key stays stable for whatever looks it up.
		Language._languageDictionary.Add("Facebook explanation","Ce jeu ne postera rien sur votre page Facebook, mais nécessite votre permission pour publier votre meilleur score.");
		
		// Mission screen

		Language._languageDictionary.Add("Single use","Usage unique");
		Language._languageDictionary.Add("Upgrades","Améliorations");
		// The space before the colon is French typography and is part of the value. Formatting
		// with 12 gives `"Vous avez : 12"`.
		Language._languageDictionary.Add("Available amount","Vous avez : {0}");
		Language._languageDictionary.Add("Random reward","Récompense aléatoire");
		Language._languageDictionary.Add("Skip mission","Sauter une mission");
		Language._languageDictionary.Add("Skip missions","Sauter des missions");
		Language._languageDictionary.Add("Skip mission subtitle","Mission {0}");
		// The single quotes around `{0}` are literal characters in composite formatting, not
		// escapes. For example, formatting with `"Marquez 500 points"` (the French target-score
		// text built from the entry further down) gives `"Terminer instantanément 'Marquez 500
		// points'"`.
		Language._languageDictionary.Add("Skip mission description","Terminer instantanément '{0}'");
		
		// Settings screen
		
		Language._languageDictionary.Add("Language select","Langue");
		Language._languageDictionary.Add("Sound effects","Effets sonores");
		Language._languageDictionary.Add("Music","Musique");
		Language._languageDictionary.Add("Achievements","Succès");
		Language._languageDictionary.Add("Information","Infos");
		Language._languageDictionary.Add("Logout","Déconnexion");
		Language._languageDictionary.Add("Reset tutorial","Réinitialiser le didacticiel");
		Language._languageDictionary.Add("Notifications","Notifications");
		Language._languageDictionary.Add("Privacy policy","Politique de confidentialité");
		Language._languageDictionary.Add("Privacy policy message","Cliquez sur le bouton ci-dessous pour consulter la politique de confidentialité de ce jeu.");
		Language._languageDictionary.Add("Support","Assistance");
		Language._languageDictionary.Add("Support message","Support message");
		Language._languageDictionary.Add("Credits","Crédits");
		Language._languageDictionary.Add("Credits message","Ce jeu a été développé par Garlatro, en association avec Space Scooter et Jalbetia.");
		
		// Popup

		Language._languageDictionary.Add("Revive popup title","Aïe !");
		// Three indexed items are filled in order by argument position, not by where they appear
		// in the sentence. Formatting with `1`, `"Boisson Énergisante"` and `3` gives
		// `"Ressusciter contre 1 Boisson Énergisante ? Vous en avez 3."`. A translation may
		// reorder the indices without changing the argument list.
		Language._languageDictionary.Add("Revive popup message","Ressusciter contre {0} {1} ? Vous en avez {2}.");
		Language._languageDictionary.Add("Surprise reveal popup title","Caisse surprise");
		Language._languageDictionary.Add("Surprise reveal open","Ouvert !");
		Language._languageDictionary.Add("Surprise reveal close","Sympa !");
		Language._languageDictionary.Add("Weekly challenge reward popup title","Défi accompli !");
		Language._languageDictionary.Add("You collected","Vous avez récupéré");
		Language._languageDictionary.Add("You earned","Vous avez remporté");
		Language._languageDictionary.Add("Weekly challenge reward close","Bien joué !");
		Language._languageDictionary.Add("Quit game popup title","Quitter la partie ?");
		Language._languageDictionary.Add("Quit game popup message","Voulez-vous vraiment quitter la partie ?");
		Language._languageDictionary.Add("End run popup title","Quitter la course ?");
		Language._languageDictionary.Add("End run popup message","Voulez-vous vraiment quitter cette course ? Toute la progression sera perdue.");
		// The title and the message on the next line each contain one `{0}`. Passing the same
		// argument to both, for example `"Pièces"`, yields `"Pas assez de Pièces"` and a matching
		// message.
		Language._languageDictionary.Add("Insufficient coins popup title","Pas assez de {0}");
		Language._languageDictionary.Add("Insufficient coins popup message","Vous n'avez pas assez de {0}. En acheter davantage ?");
		// Several titles share the value `"Oups !"`. Duplicate values are allowed; only keys must
		// be unique. A repeated key would make `Add` throw and stop the rest of this method from
		// running, leaving the table partly filled.
		Language._languageDictionary.Add("Retry Facebook popup title","Oups !");
		Language._languageDictionary.Add("Retry Facebook popup message","Impossible de récupérer les meilleurs score. Réessayer ?");
		Language._languageDictionary.Add("Facebook login error popup title","Oups !");
		Language._languageDictionary.Add("Facebook login error message","Un problème est survenu lors de la connexion à Facebook. Veuillez réessayer.");
		Language._languageDictionary.Add("Facebook no friends permission popup title","Autorisation requise");
		Language._languageDictionary.Add("Facebook no friends permission popup message","Une autorisation est nécessaire pour utiliser les meilleurs scores et comparer vos performances à celles de vos amis. Veuillez réessayer plus tard.");
		Language._languageDictionary.Add("Facebook no publish permission popup title","Autorisation requise");
		Language._languageDictionary.Add("Facebook no publish permission popup message","Une autorisation est nécessaire pour soumettre un score. Nous ne posterons rien sur votre page Facebook. Veuillez réessayer.");
		Language._languageDictionary.Add("Game Center log in popup title","Non connecté");
		// The `">"` in this value is plain text inside a literal and has no meaning to composite
		// formatting or to the dictionary.
		Language._languageDictionary.Add("Game Center log in popup message","Vous n'êtes pas connecté à Game Center. Pour vous connecter, allez dans Paramètres système > Game Center.");
		Language._languageDictionary.Add("Purchases restored popup title","Achats restaurés");
		Language._languageDictionary.Add("Purchases restored popup message","Tous les achats applicables ont été restaurés.");
		Language._languageDictionary.Add("IAP succes popup title","Achat réussi");
		Language._languageDictionary.Add("IAP succes popup message","Votre achat s'est bien effectué. Merci !");
		Language._languageDictionary.Add("IAP failure popup title","Échec de l'action");
		Language._languageDictionary.Add("IAP failure popup message","Désolé, un problème imprévu est survenu avec le Store.");
		Language._languageDictionary.Add("Rate us popup title","Noter cette application ?");
		Language._languageDictionary.Add("Rate us popup message","Merci d'avoir joué. Voulez-vous noter cette application ?");
		Language._languageDictionary.Add("Not now","Pas maintenant");
		Language._languageDictionary.Add("Never","Jamais");
		Language._languageDictionary.Add("No video available popup title","Oups !");
		Language._languageDictionary.Add("No video available popup message","Impossible d'afficher la vidéo. Merci de réessayer plus tard.");
		
		// Tips
		
		Language._languageDictionary.Add("Rewards","Récompenses");
		Language._languageDictionary.Add("Multiplier increase","Augmentation du multiplicateur");
		Language._languageDictionary.Add("Progress","Progression");
		Language._languageDictionary.Add("Complete other missions","Terminez les autres missions");
		// The value starts with a space, so appending it straight after another string needs no
		// separator. For example, `"Marquez 500 points"` followed by this value reads `"Marquez
		// 500 points d'une seule course"`.
		Language._languageDictionary.Add("Single run suffix"," d'une seule course");
		// This value starts with a comma and a space so it can be appended after a mission
		// description. Formatting with 3 gives `", 3 restante(s)"`, and the `"(s)"` covers
		// singular and plural in one string.
		Language._languageDictionary.Add("Progress suffix",", {0} restante(s)");
		// The `"Target"` entries use `{0}` for a count. Some also use `{1}` for an item name, so a
		// caller must pass as many arguments as the highest index plus one. A missing argument
		// makes `String.Format` throw `FormatException`.
		Language._languageDictionary.Add("Target complete runs","Disputez {0} courses");
		Language._languageDictionary.Add("Target coins","Récupérez {0} pièces");
		Language._languageDictionary.Add("Target score","Marquez {0} points");
		Language._languageDictionary.Add("Target jump","Sautez à {0} reprises");
		Language._languageDictionary.Add("Target duck","Esquivez à {0} reprises");
		// Two items: `{0}` count and `{1}` name. Formatting with 5 and `"Boucliers"` gives
		// `"Ramassez 5 Boucliers"`. The name argument would itself come from the table, such as
		// the plural shop entries below.
		Language._languageDictionary.Add("Target powerup","Ramassez {0} {1}");
		Language._languageDictionary.Add("Target shield","Utilisez {0} {1}");
		Language._languageDictionary.Add("Target revives","Ramassez {0} {1}");
		Language._languageDictionary.Add("Target use revive","Ressuscitez à {0} reprises");
		Language._languageDictionary.Add("Target use headstarts","Utilisez une Longueur d'Avance à {0} reprises");
		Language._languageDictionary.Add("Target use score triplers","Utilisez un Multiplicateur Bonus à {0} reprises");
		Language._languageDictionary.Add("Target buy consumables","Achetez {0} {1}");
		Language._languageDictionary.Add("Target coins in space","Ramassez {0} pièces dans l'espace");
		Language._languageDictionary.Add("Target coins with magnet","Ramassez {0} pièces à l'aide d'un Aimant à Pièces");
		Language._languageDictionary.Add("Target visit planets","Rendez-vous sur les {0} planètes");
		Language._languageDictionary.Add("Target space","Faites {0} voyages dans l'espace");
		// Here `{0}` is a name and `{1}` is a count, the reverse of the count-first pattern in the
		// other two-item targets. Formatting with `"Qorg"` and 2 gives `"Battez Qorg à 2
		// reprises"`.
		Language._languageDictionary.Add("Target defeat boss","Battez {0} à {1} reprises");
		Language._languageDictionary.Add("Target spend coins","Dépensez {0} pièces");
		// Both restriction keys map to the same text, and each key still needs its own `Add`. The
		// leading comma and space let the value be appended to a target sentence, as with the
		// suffixes above.
		Language._languageDictionary.Add("Restriction coins",", sans récupérer de pièces");
		Language._languageDictionary.Add("Restriction coins in space",", sans récupérer de pièces");
		// Title and body for the weekly notification are separate keys, so each can change without
		// touching the other.
		Language._languageDictionary.Add("Weekly notification title","Jeu Jalbetia Space Scooter");
		Language._languageDictionary.Add("Weekly notification body","Un nouveau défi hebdomadaire commence");
		
		// Shop

		Language._languageDictionary.Add("Coin","Pièce");
		Language._languageDictionary.Add("Coins","Pièces");
		// Formatting with 5000 gives `"Vous octroie 5000 pièces"`. `String.Format` inserts the
		// number with no digit grouping unless the item carries a format such as `{0:N0}`.
		Language._languageDictionary.Add("Coins pack description","Vous octroie {0} pièces");
		Language._languageDictionary.Add("Shield","Bouclier");
		Language._languageDictionary.Add("Shields","Boucliers");
		Language._languageDictionary.Add("Shield description","Permet de percuter un obstacle sans s'écraser");
		Language._languageDictionary.Add("Shield upgradable description","Augmente la durée du Bouclier");
		Language._languageDictionary.Add("Headstart","Longueur d'Avance");
		Language._languageDictionary.Add("Headstarts","Longueurs d'Avance");
		Language._languageDictionary.Add("Headstart description","Offre une puissante accélération sur les premiers mètres");
		Language._languageDictionary.Add("Score tripler","Multiplicateur Bonus");
		Language._languageDictionary.Add("Score triplers","Multiplicateurs Bonus");
		// The factor written in this value is plain text; nothing in this method ties it to any
		// multiplier used in play.
		Language._languageDictionary.Add("Score tripler description","Multiplie par 3 votre score pendant toute la course");
		Language._languageDictionary.Add("Coin magnet","Aimant à Pièces");
		Language._languageDictionary.Add("Coin magnets","Aimants à Pièces");
		Language._languageDictionary.Add("Coin magnet description","Augmente la durée de l'Aimant à Pièces");
		// Singular and plural keys map to the same value `"Score x2"`. Both keys remain so that
		// either form can be looked up.
		Language._languageDictionary.Add("Score doubler","Score x2");
		Language._languageDictionary.Add("Score doublers","Score x2");
		Language._languageDictionary.Add("Score doubler description","Augmente la durée du Score x2");
		Language._languageDictionary.Add("Boost","Booster");
		Language._languageDictionary.Add("Boosts","Boosters");
		Language._languageDictionary.Add("Boost description","Augmente la durée du Booster");
		Language._languageDictionary.Add("High jump","Super Saut");
		Language._languageDictionary.Add("High jumps","Super Sauts");
		Language._languageDictionary.Add("Revive","Boisson Énergisante");
		Language._languageDictionary.Add("Revives","Boissons Énergisantes");
		// Formatting with 3 gives `"Octroie 3 Boissons Énergisantes"`. The plural noun is fixed in
		// the value, so a count of 1 still reads in the plural.
		Language._languageDictionary.Add("Revives pack description","Octroie {0} Boissons Énergisantes");
		Language._languageDictionary.Add("Goods","Bonus spéciaux");
		Language._languageDictionary.Add("Coin doubler","Pièces x2");
		Language._languageDictionary.Add("Coin doubler short description","Double de pièces obtenues");
		Language._languageDictionary.Add("Coin doubler description","Chaque pièces récupérée est multipliée par deux");
		Language._languageDictionary.Add("Surprise crate","Caisse Surprise");
		Language._languageDictionary.Add("Surprise crates","Caisses Surprise");
		// This description repeats the display names of other items as literal text. Renaming one
		// of those entries does not update this sentence.
		Language._languageDictionary.Add("Surprise crate description","Octroie des pièces, Boucliers, Boissons Énergisantes, Longueurs d'Avance ou Multiplicateurs Bonus");
		// Pack keys differ only by their trailing digit, and each digit is part of the key string.
		// `"Coins pack 1"` and `"Coins pack 10"` would be unrelated keys, not a range.
		Language._languageDictionary.Add("Coins pack 1","Pack de pièces 1");
		Language._languageDictionary.Add("Coins pack 2","Pack de pièces 2");
		Language._languageDictionary.Add("Coins pack 3","Pack de pièces 3");
		Language._languageDictionary.Add("Coins pack 4","Pack de pièces 4");
		Language._languageDictionary.Add("Coins pack 5","Pack de pièces 5");
		Language._languageDictionary.Add("Revives pack 1","Boissons Énergisantes 1");
		Language._languageDictionary.Add("Revives pack 2","Boissons Énergisantes 2");
		Language._languageDictionary.Add("Revives pack 3","Boissons Énergisantes 3");
		
		// Characters

		Language._languageDictionary.Add("Outfits","Tenues");
		// `\n` is a C# escape that puts a real line break into the value. Formatting with
		// `"Costume ailé"` gives `"Débloquez d'abord :"` on one line and `"Costume ailé"` on the
		// next.
		Language._languageDictionary.Add("Unlock first","Débloquez d'abord :\n{0}");
		Language._languageDictionary.Add("Messi","Jalbetia");
		// Numbered boss keys map to display names, so the name shown can change here without
		// renaming the key that other entries or lookups use.
		Language._languageDictionary.Add("Boss 1","Qorg");
		Language._languageDictionary.Add("Boss 2","Officer Dash");
		Language._languageDictionary.Add("Boss 3","Nova");
		Language._languageDictionary.Add("Messi Outfit Scooter","Chemise Space Scooter");
		Language._languageDictionary.Add("Messi Outfit Messi","Chemise Jalbetia");
		Language._languageDictionary.Add("Messi Outfit 3","Tenue de sport pro");
		Language._languageDictionary.Add("Messi Outfit 4","Combinaison spatiale");
		// Several outfit keys share the value `"Combinaison spatiale"`. Keys stay distinct through
		// the character part of the key, even where values repeat.
		Language._languageDictionary.Add("Boss 1 Outfit 1","Combinaison spatiale");
		Language._languageDictionary.Add("Boss 1 Outfit 2","Costume de Dark lord");
		Language._languageDictionary.Add("Boss 1 Outfit 3","Pyjama ours");
		Language._languageDictionary.Add("Boss 2 Outfit 1","Combinaison spatiale");
		Language._languageDictionary.Add("Boss 2 Outfit 2","Tenue fringante");
		Language._languageDictionary.Add("Boss 2 Outfit 3","Tenue fringante foncée");
		Language._languageDictionary.Add("Boss 3 Outfit 1","Costume ailé");
		Language._languageDictionary.Add("Boss 3 Outfit 2","Costume d'ange noir");
		Language._languageDictionary.Add("Boss 3 Outfit 3","Costume d'ange");
		Language._languageDictionary.Add("Scooter hero A","Space Scooter classique");
		Language._languageDictionary.Add("Scooter hero B","TorviNex");
		Language._languageDictionary.Add("Scooter hero C","Space Scooter bleu");
		Language._languageDictionary.Add("Scooter hero D","Space Scooter rose");
		
		// Leaderboard

		Language._languageDictionary.Add("Powerup duration bonus","Bonus de durée de : {0}");
		Language._languageDictionary.Add("No bonus","Aucun bonus");
		Language._languageDictionary.Add("Me","Moi");
		
		// Language names

		Language._languageDictionary.Add(UnityEngine.SystemLanguage.English.ToString(),"Anglais");
		// These keys come from `SystemLanguage` enum members, whose `ToString()` returns the
		// member name. For example, `UnityEngine.SystemLanguage.French.ToString()` gives
		// `"French"`, so the key is `"French"` and the value is the language name written in
		// French.
		Language._languageDictionary.Add(UnityEngine.SystemLanguage.French.ToString(),"Français");
		Language._languageDictionary.Add(UnityEngine.SystemLanguage.German.ToString(),"Allemand");
		Language._languageDictionary.Add(UnityEngine.SystemLanguage.Spanish.ToString(),"Espagnol");
		Language._languageDictionary.Add(UnityEngine.SystemLanguage.Dutch.ToString(),"Hollandais");
		Language._languageDictionary.Add(UnityEngine.SystemLanguage.Turkish.ToString(),"Turquie");
		Language._languageDictionary.Add(UnityEngine.SystemLanguage.Russian.ToString(),"Russe");
		// Two-word members stay joined in the key: `SystemLanguage.ChineseSimplified.ToString()`
		// is `"ChineseSimplified"`, with no space, so a lookup must use that form.
		Language._languageDictionary.Add(UnityEngine.SystemLanguage.ChineseSimplified.ToString(),"Chinois (simplifié)");
		Language._languageDictionary.Add(UnityEngine.SystemLanguage.ChineseTraditional.ToString(),"Chinois (traditionnel)");
		Language._languageDictionary.Add(UnityEngine.SystemLanguage.Japanese.ToString(),"Japonais");
		Language._languageDictionary.Add(UnityEngine.SystemLanguage.Indonesian.ToString(),"Indonésien");

		// Constants

		Language._languageDictionary.Add("Tutorial Double Tap","Touchez deux fois l'écran pour activer un Bouclier");
		Language._languageDictionary.Add("Tutorial Completed","Joli travail, vous avez réussi !");
		Language._languageDictionary.Add("Tutorial Swipe","Faire glisser");
		// The trailing space lets one of the tip texts below be appended directly, giving
		// `"Astuces : Faites glisser vers le bas pour annuler un Booster"`.
		Language._languageDictionary.Add("Tip prefix","Astuces : ");
		Language._languageDictionary.Add("Tip hurry down","Faites glisser vers le bas pendant un saut pour retomber plus vite");
		Language._languageDictionary.Add("Tip cancel boost","Faites glisser vers le bas pour annuler un Booster");
		// This value repeats the text of the `"Tutorial Double Tap"` entry. The two keys are
		// independent, so editing one leaves the other unchanged.
		Language._languageDictionary.Add("Tip shield","Touchez deux fois l'écran pour activer un Bouclier");
		Language._languageDictionary.Add("Tip upgrades","Achetez des améliorations pour améliorer votre score");
		Language._languageDictionary.Add("Tip score doubler","Le Score x2 double momentanément votre multiplicateur de score");
		// The bonus of 10 points is only text in this value; nothing in this method enforces or
		// computes it.
		Language._languageDictionary.Add("Tip coins bonus","Chaque pièce récupérée vous octroie un bonus de 10 points");
		Language._languageDictionary.Add("Tip finish missions","Terminez des missions pour augmenter votre multiplicateur de score");
		Language._languageDictionary.Add("Tip finish missions 2","Terminez des missions pour remporter des Caisses surprise");
		
		// Resize

		Language._languageDictionary.Add("Cancel","Annuler");
		// `"Cancel"` here and the contest-specific cancel key further down both map to
		// `"Annuler"`. Each key can still be given different text later without touching the
		// other.
		Language._languageDictionary.Add("Submit","Envoyer");
		Language._languageDictionary.Add("Tap to play","Touchez pour jouer !");
		Language._languageDictionary.Add("Tap","Touchez !");
		
		// 1.2

		Language._languageDictionary.Add("Jalbetia Outfit 5","Maillot à rayures");
		
		// 1.3

		Language._languageDictionary.Add("Results","Résultats");
		Language._languageDictionary.Add("Completed","Terminé");
		
		// 1.4

		Language._languageDictionary.Add("Invite friends","Invitez des amis");
		Language._languageDictionary.Add("Combination pack starter","Pack de démarrage");
		Language._languageDictionary.Add("Combination pack starter short description","Un peu de tout");
		// Three count items in argument order. Formatting with 1000, 3 and 2 gives `"Contient des
		// 1000 pièces, 3 boucliers et 2 boissons énergisantes"`.
		Language._languageDictionary.Add("Combination pack starter description","Contient des {0} pièces, {1} boucliers et {2} boissons énergisantes");
		
		// 1.4.1
		
		Language._languageDictionary.Add("Update available popup title","Nouvelle mise à jour disponible");
		// Android and iOS have separate message keys; nothing in this method selects one by
		// platform. The title and close-button keys on either side are shared by both.
		Language._languageDictionary.Add("Update available Android popup message","Une nouvelle mise à jour est disponible. Téléchargez-la via le Google Play Store !");
		Language._languageDictionary.Add("Update available iOS popup message"," Une nouvelle mise à jour est disponible. Téléchargez-la via l'Apple App Store !");
		Language._languageDictionary.Add("Update available popup close","Téléchargez maintenant !");
		
		// 1.5

		Language._languageDictionary.Add("Facebook login reward popup title","Récompense de connexion");
		// Formatting with 100 gives a message ending in `"Vous recevez 100 pièces en
		// récompense."`.
		Language._languageDictionary.Add("Facebook login reward popup message","Merci de vous être connecté à Facebook. Vous recevez {0} pièces en récompense.");
		Language._languageDictionary.Add("Connection error popup title","Échec de la connexion");
		Language._languageDictionary.Add("Connection error popup message","Désolé, un problème est survenu lors de la connexion au serveur. Veuillez réessayer ultérieurement.");
		
		// 1.5.1

		Language._languageDictionary.Add("Space Scooter","Space Scooter");
		Language._languageDictionary.Add("Get a real Space Scooter","Obtenez un vrai Space Scooter");
		Language._languageDictionary.Add("Open webshop","Ouvrir la boutique en ligne");
		Language._languageDictionary.Add("Like us on facebook","Nous aimer sur Facebook");
		// `{0}` takes whatever text the caller formats in, such as a count followed by an item
		// name, since the value adds no noun of its own.
		Language._languageDictionary.Add("Get like us reward","Obtenez {0}");
		
		// 1.6

		Language._languageDictionary.Add("Play for prizes","Jouez pour remporter des prix");
		// `"Regular play"` and `"Play"` both map to `"Jouer"`, so either key shows the same word.
		Language._languageDictionary.Add("Regular play","Jouer");
		Language._languageDictionary.Add("Contests","Concours");
		Language._languageDictionary.Add("Contest results","Résultats du concours");
		Language._languageDictionary.Add("Contests message","Sélectionnez le prix pour lequel vous voulez jouer !");
		Language._languageDictionary.Add("No contests message","Aucun nouveau concours pour le moment");
		Language._languageDictionary.Add("No contest results message","Aucun nouveau résultat pour les concours auxquels vous avez participé");
		// This contest key has the same value as the `"Target score"` entry. Formatting with 2500
		// gives `"Marquez 2500 points"`.
		Language._languageDictionary.Add("Contest target score","Marquez {0} points");
		Language._languageDictionary.Add("Contest time left","Se termine dans :");
		// `%` has no special meaning in a composite format string outside a numeric format item,
		// so formatting with 20 gives `"Code de réduction de 20%"`. That is followed by a line
		// break, the second line, and two more line breaks, which leave a blank line before any
		// text appended after it.
		Language._languageDictionary.Add("Contest voucher message","Code de réduction de {0}%\npour Space Scooter :\n\n");
		Language._languageDictionary.Add("Contest rules","Règlement");
		Language._languageDictionary.Add("Contest information","Informations sur le concours");
		Language._languageDictionary.Add("Contest information message","Vous pouvez remporter des prix bien réels en participant à nos concours spéciaux. Sélectionnez un prix, atteignez le score nécessaire et vous aurez une chance de le remporter.");
		Language._languageDictionary.Add("Contest rules and conditions","Règlement et conditions");
		// Each pair of `\n` escapes makes a blank line between paragraphs. The value also ends
		// with `\n\n`, so text appended after it, such as the iOS paragraph on the next key,
		// starts as a new paragraph.
		Language._languageDictionary.Add("Contest rules and conditions message","Vous devez être connecté et disposer d'une connexion à Internet pour participer.\n\nLes gagnants seront sélectionnés de façon aléatoire parmi tous les participants qui auront atteint le score requis.\n\nLes gagnants seront contactés par e-mail. Si nous ne recevons pas de réponse dans un délai d'une semaine, un nouveau gagnant sera sélectionné.\n\nLes gagnants ne seront pas sélectionnés juste après la fin du concours : le processus prendra quelques jours.\n\nLa fréquence des prix et des concours sera déterminée par Space Scooter.\n\nSpace Scooter se réserve le droit de modifier ou de mettre un terme à tout concours quand il le souhaite.\n\n");
		// This iOS-only paragraph has its own key and ends with `\n\n` like the general rules
		// above it.
		Language._languageDictionary.Add("Contest rules and conditions message IOS","Apple ne sponsorise pas ce concours et n'est impliqué d'aucune manière que ce soit dans son organisation. Aucun produit Apple ne fait partie des prix.\n\n");
		Language._languageDictionary.Add("Contest won title","Résultat du concours");
		Language._languageDictionary.Add("Contest won message","Félicitations, vous avez remporté ce prix ! Tous les gagnants seront contactés par e-mail peu de temps après la fin de ce concours.");
		Language._languageDictionary.Add("Contest won close","Bien joué !");
		Language._languageDictionary.Add("Contest lost title"," Résultat du concours");
		Language._languageDictionary.Add("Contest lost message","Désolé, vous n'avez pas remporté ce prix mais vous gagnez quand même quelque chose !");
		Language._languageDictionary.Add("Contest success title","Bravo !");
		Language._languageDictionary.Add("Contest success message","Vous avez atteint l'objectif de ce concours, vous avez une chance de remporter ce prix !");
		Language._languageDictionary.Add("Contest success close","Bien joué !");
		Language._languageDictionary.Add("Contest failure title","Dommage !");
		Language._languageDictionary.Add("Contest failure message","Vous n'avez pas atteint l'objectif de ce concours, réessayez quand vous voulez !");
		// The close button here maps to `"OK"`, while the success and won popups use `"Bien joué
		// !"`. Each popup button has its own key, independent of the shared `"OK"` entry near the
		// top.
		Language._languageDictionary.Add("Contest failure close","OK");
		Language._languageDictionary.Add("Contest completion submit failure title","Performance non envoyée");
		Language._languageDictionary.Add("Contest completion submit failure message","Désolé, il s'est avéré impossible d'envoyer au serveur votre performance. Voulez-vous réessayer ?");
		Language._languageDictionary.Add("Contest completion submit failure cancel","Annuler");
		Language._languageDictionary.Add("Contest completion submit failure confirm","Réessayer");
		Language._languageDictionary.Add("Contest login required message","Vous devez vous connecter pour tenter de remporter un prix.");
		Language._languageDictionary.Add("Email required","Adresse e-mail");
		Language._languageDictionary.Add("Contest email required message","Pour tenter de remporter des prix, vous devez saisir votre adresse e-mail.");
		Language._languageDictionary.Add("Contest login success title","Connexion réussie");
		Language._languageDictionary.Add("Contest login success starting message","Vous jouez maintenant pour le prix sélectionné !");
		Language._languageDictionary.Add("Contest login success already completed message","Vous participez déjà à ce concours.");
		// `"Login"` and `"Log in"` are different keys because the comparison is exact. Both map to
		// `"Connexion"`.
		Language._languageDictionary.Add("Login","Connexion");
		Language._languageDictionary.Add("Log in","Connexion");
		Language._languageDictionary.Add("Log in with Facebook","Se connecter à Facebook");
		Language._languageDictionary.Add("Email","E-mail");
		Language._languageDictionary.Add("Password","Mot de passe");
		Language._languageDictionary.Add("Repeat password","Répéter le mot de passe");
		Language._languageDictionary.Add("Register","Inscription");
		Language._languageDictionary.Add("Username","Nom d'utilisateur");
		Language._languageDictionary.Add("Reset password","Réinitialiser le mot de passe");
		Language._languageDictionary.Add("Sex","Sexe");
		Language._languageDictionary.Add("Age","Âge");
		Language._languageDictionary.Add("I agree text","OUI, je souhaite être notifié des suites du jeu Jalbetia Space Scooter Game et connaître le vainqueur du concours");
		Language._languageDictionary.Add("Reset password popup message","Saisissez ci-dessous votre adresse e-mail pour réinitialiser votre mot de passe");
		Language._languageDictionary.Add("Reset password success message","Des instructions pour la réinitialisation de votre mot de passe vous ont été envoyées par e-mail.");
		Language._languageDictionary.Add("Unknown email title","Adresse e-mail inconnue");
		Language._languageDictionary.Add("Unknown email message","L'adresse e-mail que vous avez saisie est inconnue.");
		Language._languageDictionary.Add("Invalid input","Données saisies non valides");
		Language._languageDictionary.Add("Invalid input message","Certaines données saisies ne sont pas valides.");
		Language._languageDictionary.Add("Invalid login title","Connexion non valide");
		Language._languageDictionary.Add("Invalid login message","Connexion impossible avec le nom d'utilisateur/l'adresse e-mail et le mot de passe spécifiés");
		Language._languageDictionary.Add("Invalid username title","Nom d'utilisateur non valide");
		// The 3 to 20 character limit and the excluded `"@"` appear only as text in this message;
		// nothing in this method checks a username.
		Language._languageDictionary.Add("Invalid username message","Le nom d'utilisateur saisi n'est pas valide. Il doit contenir 3 à 20 caractères, à l'exception de '@'.");
		Language._languageDictionary.Add("Invalid email title","Adresse e-mail non valide");
		Language._languageDictionary.Add("Invalid email message","L'adresse e-mail saisie n'est pas valide.");
		Language._languageDictionary.Add("Invalid password title","Mot de passe non valide");
		// The 6 to 30 character range is likewise message text only. If a password check elsewhere
		// uses other limits, this value must be edited to match.
		Language._languageDictionary.Add("Invalid password message","Le mot de passe que vous avez saisi n'est pas valide. Il doit contenir 6 à 30 caractères.");
		Language._languageDictionary.Add("Passwords do not match message","Les mots de passe saisis sont différents.");
		Language._languageDictionary.Add("Username not available title","Nom d'utilisateur indisponible");
		Language._languageDictionary.Add("Username not available message","Le nom d'utilisateur saisi n'est plus disponible.");
		Language._languageDictionary.Add("Email not available title","Adresse e-mail indisponible");
		Language._languageDictionary.Add("Email not available message","L'adresse e-mail saisie n'est plus disponible.");
		Language._languageDictionary.Add("No sex title","Sexe non spécifié");
		Language._languageDictionary.Add("No sex message","Vous avez oublié de saisir le sexe");
		Language._languageDictionary.Add("Invalid age title","Âge non valide");
		Language._languageDictionary.Add("Invalid age message","L’âge saisi est incorrect");
		
		// 1.6.2

		Language._languageDictionary.Add("Tap to continue","Touchez pour continuer");
		// Dialogue keys share a prefix and end in a sequence number that is part of the key
		// string. Inserting a line in the middle of a conversation means new or renumbered keys.
		Language._languageDictionary.Add("Dialog tutorial start 1","Bienvenue sur notre planète Qorg. De nombreux terriens vous ont précédé.");
		Language._languageDictionary.Add("Dialog tutorial start 2","Pourquoi cela ?");
		// The single quotes and ellipsis are literal characters in the value; a C# string needs no
		// escape for them.
		Language._languageDictionary.Add("Dialog tutorial start 3","Nous... 'invitons'... les véritables héros à rejoindre notre compétition. Vous êtes bien un héros, n'est-ce pas ?");
		Language._languageDictionary.Add("Dialog tutorial start 4","Je m'appelle Jalbetia. Je suis un joueur de football célèbre.");
		Language._languageDictionary.Add("Dialog tutorial start 5","C'est assez près. Savez-vous piloter un Space Scooter ?");
		Language._languageDictionary.Add("Dialog tutorial start 6","Bien sûr !");
		Language._languageDictionary.Add("Dialog tutorial start 7","Alors montrez-moi.");
		Language._languageDictionary.Add("Dialog tutorial start 8","Nous avons besoin de vous pour le DÉFI INTERGALACTIQUE SPACE SCOOTER !");
		Language._languageDictionary.Add("Dialog tutorial end 1","Bien joué ! Vous avez terminé le didacticiel, maintenant préparez-vous pour la véritable course.");
		Language._languageDictionary.Add("Dialog tutorial end 2","Je suis fait pour la course.");
		Language._languageDictionary.Add("Dialog boss 1 battle 1","Bien joué ! Vous ne m'avez pas déçu, M. Jalbetia. Mais ce n'est que le début.");
		Language._languageDictionary.Add("Dialog boss 1 battle 2","Merci ! Je ne me défile jamais devant un défi.");
		Language._languageDictionary.Add("Dialog boss 1 battle 3","D'accord, mais saurez-vous esquiver mes missiles ? Sinon, touchez deux fois l'écran pour utiliser un bouclier.");
		Language._languageDictionary.Add("Dialog boss 1 battle 4","Vous avez intérêt à être rapide, ou le portail donnant sur la planète suivante se sera refermé.");
		Language._languageDictionary.Add("Dialog boss 1 battle 5","C'est parti !");
		Language._languageDictionary.Add("Dialog boss 1 defeat 1","Vous avez remporté cette manche, mais nous nous reverrons !");
		Language._languageDictionary.Add("Dialog boss 2 encounter 1","Je vois que Qorg a déniché un nouveau terrien à l'apparence atypique.");
		Language._languageDictionary.Add("Dialog boss 2 encounter 2","Voyons voir si vous ferez mieux que vos prédécesseurs. Je ne vous ferai pas de cadeaux !");
		Language._languageDictionary.Add("Dialog boss 2 encounter 3","Que le meilleur gagne.");
		Language._languageDictionary.Add("Dialog boss 2 encounter 4","Ouais, c'est ça... Assez parlé, place à la course !");
		Language._languageDictionary.Add("Dialog boss 2 encounter 5","Oui, monsieur !");
		Language._languageDictionary.Add("Dialog boss 2 battle 1","On m'avait dit que vous saviez faire des choses folles avec un Space Scooter, mais là c'était du délire !");
		Language._languageDictionary.Add("Dialog boss 2 battle 2","J'adore mon Space Scooter et je sais m'en servir !");
		Language._languageDictionary.Add("Dialog boss 2 battle 3","Voyons comment vous évitez mes missiles.");
		Language._languageDictionary.Add("Dialog boss 2 battle 4","Oh non, ça recommence !");
		Language._languageDictionary.Add("Dialog boss 3 encounter 1","Vous vous dites que vous pouvez me battre parce que je suis une fille, pas vrai ?");
		Language._languageDictionary.Add("Dialog boss 3 encounter 2","Non, j'ai beaucoup de respect pour les athlètes féminines.");
		Language._languageDictionary.Add("Dialog boss 3 encounter 3","Et j'imagine que vous êtes fair-play... Comme c'est ennuyeux !");
		Language._languageDictionary.Add("Dialog boss 3 encounter 4","C'est parti pour la course. Les femmes d'abord !");
		Language._languageDictionary.Add("Dialog boss 3 encounter 5","Oh... C'est charmant...");
		Language._languageDictionary.Add("Dialog boss 3 battle 1","Rien ne vous arrête une fois que vous vous êtes fixé un objectif, vous ! Mais vous n'irez pas plus loin. Personne ne me vaincra !");
		Language._languageDictionary.Add("Dialog boss 3 battle 2","Nous verrons. Ne perdons pas de temps, j'ai encore un match de football à terminer !");
		Language._languageDictionary.Add("Dialog boss 3 battle 3","Oups... Vous n'avez pas été prévenu ? Nos courses n'ont pas de fin !");
		Language._languageDictionary.Add("Dialog boss 3 battle 4","Euh... Non. Personne ne m'a rien dit. Comment vais-je rentrer chez moi, alors ?");
		Language._languageDictionary.Add("Dialog boss 3 battle 5","Je connais un endroit où on pourrait vous cloner. Ça vous permettrait de rester ici pendant qu'on envoie l'un de vos clones sur terre.");
		Language._languageDictionary.Add("Dialog boss 3 battle 6","Ici, on se clone tout le temps !");
		Language._languageDictionary.Add("Dialog boss 3 battle 7","Jamais de la vie ! Il n'y a pas de place pour plusieurs Jalbetia dans cet univers !");
		Language._languageDictionary.Add("Dialog boss 3 battle 8","Ouais, je vois, on se détend. Vous pouvez rentrer chez vous quand vous le souhaitez.");
		Language._languageDictionary.Add("Dialog boss 3 battle 9","J'aurais bien continué la course, pour le fun, c'est tout...");
		// `"Dialog boss 3 battle 10"` and `"Dialog boss 3 battle 1"` are unrelated keys.
		// Dictionary lookup compares whole strings, so one is never found as a prefix of the
		// other.
		Language._languageDictionary.Add("Dialog boss 3 battle 10","Bon, je peux rester encore un peu. Finissons cette course !");
		Language._languageDictionary.Add("Dialog boss 3 defeat 1","Bien joué. Vous êtes vraiment un héros, vous !");
		Language._languageDictionary.Add("Dialog boss 3 defeat 2","Mais il vous reste des défis à relever et des scores à battre...");
		
		// 1.6.3

		Language._languageDictionary.Add("Facebook invite friends success popup title","Amis invités");
		// `"ami(s)"` and `"sélectionné(s)"` cover one or many friends in a single fixed string, so
		// no count is formatted in.
		Language._languageDictionary.Add("Facebook invite friends success popup message","Cette invitation a été envoyée au(x) ami(s) sélectionné(s).");
		Language._languageDictionary.Add("Facebook invite friends error popup title","Oups !");
		Language._languageDictionary.Add("Facebook invite friends error popup message","Votre demande n'a pas pu être envoyée. Réessayez plus tard.");
		Language._languageDictionary.Add("Facebook invite friends native title","Inviter des amis");
		// The only format item is `{0}`, placed at the start. Formatting with a display name puts
		// that name before `"vous invite à jouer"`, and a call must supply at least one argument.
		Language._languageDictionary.Add("Facebook invite friends native message","{0} vous invite à jouer à Jalbetia Space Scooter.");
		
		// 1.6.4

		Language._languageDictionary.Add("Contest waiting for result","En attente de résultat");
	}
}
