/*
 * Supplies the English text for the game's interface as a table that maps fixed lookup keys to
 * display strings. FillDictionary assigns a new dictionary to _languageDictionary, inherited from
 * Language, and fills it in one pass. Keys act as identifiers and often differ from the text
 * shown, so a display wording can change without touching the key. Many values hold numbered
 * placeholders such as {0} or {1}, and some hold leading or trailing spaces and punctuation, for
 * text that is filled in or joined with other entries.
 */
using UnityEngine;

/// <summary>
/// The constructor does nothing, so the table holds no entries until FillDictionary has been
/// called.
/// </summary>
public class LanguageEnglishOld: Language
{
    public LanguageEnglishOld ()
    {

    }

    /// <summary>
    /// Builds the whole English table from scratch on every call. Dictionary.Add throws
    /// ArgumentException when a key is already present, so every key here must be unique. A
    /// duplicate would stop the fill partway, leaving only the entries added before it.
    /// </summary>
    public override void FillDictionary()
    {
        // A fresh dictionary is assigned first, so a second call replaces the earlier table
        // instead of adding its keys again and failing on the first duplicate.
        _languageDictionary= new System.Collections.Generic.Dictionary<string, string>();

        // Short button captions; here the key and the text are the same.
        _languageDictionary.Add("Yes", "Yes");
        _languageDictionary.Add("No", "No");
        _languageDictionary.Add("OK", "OK");

        _languageDictionary.Add("Start", "Start");
        _languageDictionary.Add("Restart", "Restart");
        _languageDictionary.Add("Resume", "Resume");
        _languageDictionary.Add("Play", "Play");
        // Key and text differ here: the "Main menu" key shows "Home", and further down "IAP shop"
        // shows "Store". Keep the key unchanged when rewording, because a lookup with the old key
        // no longer matches.
        _languageDictionary.Add("Main menu", "Home");
        _languageDictionary.Add("Next", "Next");
        _languageDictionary.Add("Buy", "Buy");

        _languageDictionary.Add("Select", "Select");
        _languageDictionary.Add("Selected", "Selected");

        _languageDictionary.Add("Challenges", "Challenges");
        _languageDictionary.Add("Missions", "Missions");
        _languageDictionary.Add("Weekly challenge", "Weekly challenge");
        _languageDictionary.Add("Player", "Player");
        _languageDictionary.Add("Characters", "Characters");
        _languageDictionary.Add("Space Scooters", "Space Scooters");
        _languageDictionary.Add("Shop", "Shop");
        _languageDictionary.Add("IAP shop", "Store");
        _languageDictionary.Add("Restore purchases", "Restore purchases");
		_languageDictionary.Add("Leaderboard", "Leaderboard");
		_languageDictionary.Add("Friends", "Friends");
		_languageDictionary.Add("Settings", "Settings");

        // Punctuation and case belong to the value, not the key: "Free" shows "Free!" and "And"
        // shows a lowercase "and" for use inside a sentence.
        _languageDictionary.Add("Free", "Free!");
        _languageDictionary.Add("Gives you", "Gives you");
        _languageDictionary.Add("And", "and");
        _languageDictionary.Add("Score", "Score");
        _languageDictionary.Add("Base score", "Base score");
        _languageDictionary.Add("Coins bonus", "Bonus from coins");
        _languageDictionary.Add("Highscore", "Highscore");
        _languageDictionary.Add("Highscores", "Highscores");
        _languageDictionary.Add("New highscore", "New highscore!");
        _languageDictionary.Add("Weekly challenge reward", "Completion reward");
        // A singular and plural pair with the count at {0}: 1 gives "1 day" and 5 gives "5 days".
        // Which key is used for a given count is decided where the text is fetched.
        _languageDictionary.Add("Remaining day", "{0} day");
        _languageDictionary.Add("Remaining days", "{0} days");
        _languageDictionary.Add("Challenge ends in", "Challenge ends in");
        _languageDictionary.Add("New challenge in", "New challenge in");

        // Facebook sign-in and permission texts. The matching popup titles and messages appear
        // with the other popups below.
        _languageDictionary.Add("Facebook login", "Log in to Facebook");
        _languageDictionary.Add("Facebook permissions", "Facebook permissions");
        _languageDictionary.Add("Facebook explanation", "This game will never post anything on your Facebook page, but requires publish permissions to upload your highscore.");


        _languageDictionary.Add("Single use", "Single use");
		_languageDictionary.Add("Upgrades", "Upgrades");
		// The count goes into {0}, so 4 gives "You have: 4".
		_languageDictionary.Add("Available amount", "You have: {0}");
		_languageDictionary.Add("Random reward", "Random reward");

		_languageDictionary.Add("Skip mission", "Skip mission");
		_languageDictionary.Add("Skip missions", "Skip missions");
		// The subtitle takes a mission number, so 2 gives "Mission 2". The description puts its
		// {0} inside single quotes, so a mission text appears as 'Jump 10 times'.
		_languageDictionary.Add("Skip mission subtitle", "Mission {0}");
        _languageDictionary.Add("Skip mission description", "Instantly completes '{0}'");

		_languageDictionary.Add("Language select", "Language");
		_languageDictionary.Add("Sound effects", "Sound effects");
        _languageDictionary.Add("Music", "Music");
		_languageDictionary.Add("Achievements", "Achievements");
        _languageDictionary.Add("Information", "Information");
		_languageDictionary.Add("Logout", "Log out");
        _languageDictionary.Add("Reset tutorial", "Reset tutorial");
        _languageDictionary.Add("Notifications", "Notifications");
		_languageDictionary.Add("Privacy policy", "Privacy policy");
		_languageDictionary.Add("Privacy policy message", "The privacy policy for this game can be found by clicking the button below.");
        _languageDictionary.Add("Credits", "Credits");
        _languageDictionary.Add("Credits message", "This game was developed by GARLATRO, in association with SelriVel and Messi.");
        
        // Popup entries come in title and message pairs that share a key stem. Several titles
        // reuse the same text, such as "Oops!", under different keys.
        _languageDictionary.Add("Revive popup title", "Ouch!");
        // Three placeholders, so filling this with string.Format needs at least three arguments,
        // or it throws FormatException. For example, 1, "Health Drink" and 3 give "Do you want to
        // revive for 1 Health Drink? You have 3."
        _languageDictionary.Add("Revive popup message", "Do you want to revive for {0} {1}? You have {2}.");
        _languageDictionary.Add("Surprise reveal popup title", "Surprise crate");
		_languageDictionary.Add("Surprise reveal open", "Open!");
		_languageDictionary.Add("Surprise reveal close", "Nice!");
        _languageDictionary.Add("Weekly challenge reward popup title", "Challenge completed!");
        _languageDictionary.Add("You collected", "You collected");
        _languageDictionary.Add("You earned", "You earned");
        _languageDictionary.Add("Weekly challenge reward close", "Nice!");
        _languageDictionary.Add("Quit game popup title", "Quit game?");
        _languageDictionary.Add("Quit game popup message", "Are you sure you want to quit this game?");
        _languageDictionary.Add("End run popup title", "End run?");
        _languageDictionary.Add("End run popup message", "Are you sure you want to end this run? All progress will be lost.");
        // {0} takes a currency name in both title and message, so "Coins" gives "Not enough
        // Coins".
        _languageDictionary.Add("Insufficient coins popup title", "Not enough {0}");
        _languageDictionary.Add("Insufficient coins popup message", "You do not have enough {0}. Do you want to buy more?");
        _languageDictionary.Add("Retry Facebook popup title", "Oops!");
        _languageDictionary.Add("Retry Facebook popup message", "Highscores could not be retrieved. Try again?");
        _languageDictionary.Add("Facebook login error popup title", "Oops!");
        _languageDictionary.Add("Facebook login error message", "Something went wrong with logging in to Facebook. Please try again.");
        _languageDictionary.Add("Facebook no friends permission popup title", "Permission required");
        _languageDictionary.Add("Facebook no friends permission popup message", "In order to use the highscores, you must allow the friend permission to be able to compare your score to friends. Please try again.");
        _languageDictionary.Add("Facebook no publish permission popup title", "Permission required");
        _languageDictionary.Add("Facebook no publish permission popup message", "In order to use the highscores, you must allow the publish permission to be able to submit your score. We will never post on your Facebook page. Please try again.");
        // Game Center sign-in texts, placed among the Facebook and store popups.
        _languageDictionary.Add("Game Center log in popup title", "Not logged in");
        _languageDictionary.Add("Game Center log in popup message", "You're not logged in to Game Center. To log in, go to System Settings > Game Center.");
        _languageDictionary.Add("Purchases restored popup title", "Purchases restored");
        _languageDictionary.Add("Purchases restored popup message", "All applicable purchases have been restored.");
        // The key is spelled "IAP succes", and a lookup must use that exact spelling.
        _languageDictionary.Add("IAP succes popup title", "Purchase successful");
        _languageDictionary.Add("IAP succes popup message", "Your purchase was successful. Thank you!");
        _languageDictionary.Add("IAP failure popup title", "Action unsuccessful");
        _languageDictionary.Add("IAP failure popup message", "Sorry, there was an unexpected problem with the store.");
        _languageDictionary.Add("Rate us popup title", "Rate this app?");
		_languageDictionary.Add("Rate us popup message", "Thank you for playing this game. Would you like to rate this app?");
        _languageDictionary.Add("Not now", "Not now");
        _languageDictionary.Add("Never", "Never");
		_languageDictionary.Add("No video available popup title", "Oops!");
		_languageDictionary.Add("No video available popup message", "Something went wrong showing the video. Try again later.");

        // Captions for the missions screen.
        _languageDictionary.Add("Rewards", "Rewards");
        _languageDictionary.Add("Multiplier increase", "Multiplier increase");
        _languageDictionary.Add("Progress", "Progress");
        _languageDictionary.Add("Complete other missions", "Complete your other missions");

        // These fragments carry their own leading space or comma so they can be appended directly
        // to a target text. "Collect 500 coins" plus " in one run" gives "Collect 500 coins in one
        // run", and a progress suffix with 200 adds ", 200 left".
        _languageDictionary.Add("Single run suffix", " in one run");
        _languageDictionary.Add("Progress suffix", ", {0} left");

        // Mission target templates, where {0} is a count and {1}, when present, is an item name.
        // "Target powerup" with 5 and "Shields" gives "Pick up 5 Shields". "Target revives" has
        // exactly the same template under its own key.
        _languageDictionary.Add("Target complete runs", "Complete {0} runs");
        _languageDictionary.Add("Target coins", "Collect {0} coins");
        _languageDictionary.Add("Target score", "Score {0} points");
        _languageDictionary.Add("Target jump", "Jump {0} times");
        _languageDictionary.Add("Target duck", "Duck {0} times");
        _languageDictionary.Add("Target powerup", "Pick up {0} {1}");
        _languageDictionary.Add("Target shield", "Use {0} {1}");
        _languageDictionary.Add("Target revives", "Pick up {0} {1}");
        _languageDictionary.Add("Target use revive", "Revive {0} times");
        _languageDictionary.Add("Target use headstarts", "Use a Headstart {0} times");
        _languageDictionary.Add("Target use score triplers", "Use a Bonus Multiplier {0} times");
        _languageDictionary.Add("Target buy consumables", "Buy {0} {1}");
        _languageDictionary.Add("Target coins in space", "Pick up {0} coins in space");
        _languageDictionary.Add("Target coins with magnet", "Pick up {0} coins with a Coin Magnet");
        _languageDictionary.Add("Target visit planets", "Visit all {0} planets");
        _languageDictionary.Add("Target space", "Make {0} trips through space");
        // Here {0} takes a name and {1} a count, so "Defeat {0} {1} times" needs the boss name
        // first.
        _languageDictionary.Add("Target defeat boss", "Defeat {0} {1} times");
        _languageDictionary.Add("Target spend coins", "Spend {0} coins");

        // Restrictions also start with ", " so they can follow a target text, as in "Collect 500
        // coins, without collecting coins in space".
        _languageDictionary.Add("Restriction coins", ", without collecting coins");
        _languageDictionary.Add("Restriction coins in space", ", without collecting coins in space");


        // Title and body text for the weekly-challenge notification.
        _languageDictionary.Add("Weekly notification title", "Messi SelriVel Game");
        _languageDictionary.Add("Weekly notification body", "A new weekly challenge has started");
		
        // Item names come in singular and plural pairs, each with description keys. Display names
        // can differ from keys: "Revive" shows "Health Drink" and "Score tripler" shows "Bonus
        // Multiplier", both in the names and in the mission templates above.
        _languageDictionary.Add("Coin", "Coin");
        _languageDictionary.Add("Coins", "Coins");
		// {0} is the number of coins in the pack, so 500 gives "Provides you with 500 coins".
		_languageDictionary.Add("Coins pack description", "Provides you with {0} coins");
        _languageDictionary.Add("Shield", "Shield");
        _languageDictionary.Add("Shields", "Shields");
        _languageDictionary.Add("Shield description", "Lets you hit an obstacle without crashing");
        _languageDictionary.Add("Shield upgradable description", "Increases Shield duration");
        _languageDictionary.Add("Headstart", "Headstart");
        _languageDictionary.Add("Headstarts", "Headstarts");
        _languageDictionary.Add("Headstart description", "Lets you cover the first meters at rocket speed");
        _languageDictionary.Add("Score tripler", "Bonus Multiplier");
        _languageDictionary.Add("Score triplers", "Bonus Multipliers");
        _languageDictionary.Add("Score tripler description", "Increases your score multiplier by 3 during the entire run");
        _languageDictionary.Add("Coin magnet", "Coin Magnet");
        _languageDictionary.Add("Coin magnets", "Coin Magnets");
        _languageDictionary.Add("Coin magnet description", "Increases Coin Magnet duration");
        _languageDictionary.Add("Score doubler", "Score Doubler");
        _languageDictionary.Add("Score doublers", "Score Doublers");
        _languageDictionary.Add("Score doubler description", "Increases Score Doubler duration");
        _languageDictionary.Add("Boost", "Rocket Booster");
        _languageDictionary.Add("Boosts", "Rocket Boosters");
        _languageDictionary.Add("Boost description", "Increases Rocket Booster duration");
        _languageDictionary.Add("High jump", "Power Jump");
        _languageDictionary.Add("High jumps", "Power Jumps");
        _languageDictionary.Add("Revive", "Health Drink");
        _languageDictionary.Add("Revives", "Health Drinks");
        _languageDictionary.Add("Revives pack description", "Provides you with {0} Health Drinks");
        _languageDictionary.Add("Goods", "Specials");
        _languageDictionary.Add("Coin doubler", "Coin Doubler");
        _languageDictionary.Add("Coin doubler short description", "Doubles coins");
		_languageDictionary.Add("Coin doubler description", "Each coin you collect is doubled");
		_languageDictionary.Add("Surprise crate", "Surprise Crate");
		_languageDictionary.Add("Surprise crates", "Surprise Crates");
        _languageDictionary.Add("Surprise crate description", "Grants coins, Shields, Health Drinks, Headstarts, or Bonus Multipliers");
        // Shop pack names are keyed by a number suffix, 1 to 5 for coin packs and 1 to 3 for
        // Health Drink packs. Changing the range means adding or removing the matching keys.
        _languageDictionary.Add("Coins pack 1", "Coins pack 1");
        _languageDictionary.Add("Coins pack 2", "Coins pack 2");
        _languageDictionary.Add("Coins pack 3", "Coins pack 3");
        _languageDictionary.Add("Coins pack 4", "Coins pack 4");
        _languageDictionary.Add("Coins pack 5", "Coins pack 5");  
        _languageDictionary.Add("Revives pack 1", "Health Drinks pack 1");
        _languageDictionary.Add("Revives pack 2", "Health Drinks pack 2");
        _languageDictionary.Add("Revives pack 3", "Health Drinks pack 3");
        
        _languageDictionary.Add("Outfits", "Outfits");
        // {0} takes the name of what must be unlocked first, for example a character name from the
        // entries below.
        _languageDictionary.Add("Unlock first", "Unlock {0} first");
        
        _languageDictionary.Add("Messi", "Messi");
        // Bosses are keyed "Boss 1" to "Boss 3", and their outfits are keyed "Boss N Outfit M", so
        // an outfit key can be built from the boss key plus " Outfit " and a number. Different
        // keys may share a display text, such as "Space suit".
        _languageDictionary.Add("Boss 1", "Qorg");
		_languageDictionary.Add("Boss 2", "Officer Dash");
		_languageDictionary.Add("Boss 3", "Nova");

        _languageDictionary.Add("Messi Outfit Scooter", "SelriVel shirt");
        _languageDictionary.Add("Messi Outfit Messi", "Messi shirt");
        _languageDictionary.Add("Messi Outfit 3", "Sport pro outfit");
        _languageDictionary.Add("Messi Outfit 4", "Space suit");
        
        _languageDictionary.Add("Boss 1 Outfit 1", "Space suit");
        _languageDictionary.Add("Boss 1 Outfit 2", "Dark lord costume");
        _languageDictionary.Add("Boss 1 Outfit 3", "Bear pyjamas");
        
        _languageDictionary.Add("Boss 2 Outfit 1", "Space suit");
        _languageDictionary.Add("Boss 2 Outfit 2", "'Dashing' outfit");
        _languageDictionary.Add("Boss 2 Outfit 3", "Dark Dash outfit");
        
        _languageDictionary.Add("Boss 3 Outfit 1", "Winged costume");
        _languageDictionary.Add("Boss 3 Outfit 2", "Dark angel costume");
        _languageDictionary.Add("Boss 3 Outfit 3", "Angel costume");
        
        // Scooter variants are keyed by the letters A to D.
        _languageDictionary.Add("Scooter hero A", "Classic SelriVel");
        _languageDictionary.Add("Scooter hero B", "Messi SelriVel");
        _languageDictionary.Add("Scooter hero C", "Blue SelriVel");
        _languageDictionary.Add("Scooter hero D", "Roze SelriVel");
        
        // {0} takes an item name, so "Shield" gives "Shield duration bonus". "No bonus" is the
        // text for the case without one.
        _languageDictionary.Add("Powerup duration bonus", "{0} duration bonus");
        _languageDictionary.Add("No bonus", "No bonus");
        _languageDictionary.Add("Me", "Me");

        // The key comes from the Unity SystemLanguage enum member name, so this key is "English"
        // and the value is the language's name as shown to an English reader. These keys must not
        // collide with any other key above, or Add throws.
        _languageDictionary.Add(SystemLanguage.English.ToString(), "English");
        _languageDictionary.Add(SystemLanguage.French.ToString(), "French");
        _languageDictionary.Add(SystemLanguage.German.ToString(), "German");
        _languageDictionary.Add(SystemLanguage.Spanish.ToString(), "Spanish");
        _languageDictionary.Add(SystemLanguage.Dutch.ToString(), "Dutch");

        // Tutorial prompts.
        _languageDictionary.Add("Tutorial Double Tap", "Double tap the screen to activate a Shield");
        _languageDictionary.Add("Tutorial Completed", "Good Job, you did it!");
        _languageDictionary.Add("Tutorial Swipe", "Swipe");

        // The prefix ends with a space, and each tip starts in lowercase, so joining them gives
        // "Tip: double tap to activate a Shield".
        _languageDictionary.Add("Tip prefix", "Tip: ");
        _languageDictionary.Add("Tip hurry down", "swipe down in midair to hurry down");
        _languageDictionary.Add("Tip cancel boost", "abort a Rocket Booster flight by swiping down");
        _languageDictionary.Add("Tip shield", "double tap to activate a Shield");
        _languageDictionary.Add("Tip upgrades", "buy upgrades to help you reach a higher score");
        _languageDictionary.Add("Tip score doubler", "the Score Doubler temporarily doubles your current score multiplier");
        // The bonus of 10 points is part of the displayed text only.
        _languageDictionary.Add("Tip coins bonus", "each coin you collect will give you a score bonus of 10 points");
        _languageDictionary.Add("Tip finish missions", "finish missions to increase your score multiplier");
        // This is the last entry. A new key goes anywhere inside this method, as long as it is
        // unique.
        _languageDictionary.Add("Tip finish missions 2", "finish missions to earn Surprise Crates");
    }
}
