/*
 * Loads the English interface text into the lookup table shared by every Language subclass,
 * mapping fixed keys to the words players see. FillDictionary first puts a new, empty Dictionary
 * in place and then adds each pair in turn, so running it a second time rebuilds the same table
 * instead of adding to it. Keys are identifiers and often differ from their values ('Revive' shows
 * as 'Health Drink'). Values may hold {0}-style format slots, leading punctuation or trailing line
 * breaks meant for joining with other text. The entries run from menu labels and popups through
 * mission templates, items, characters and language names to tutorial tips and story dialog.
 */
using System.Collections.Generic;
using UnityEngine;

public class LanguageEnglish : Language
{
	/// <summary>
	/// Construction does no work and leaves the shared table as it was; English text only becomes
	/// available once FillDictionary runs.
	/// </summary>
	public LanguageEnglish()
	{
	}

	/// <summary>
	/// Builds the whole English table in one pass. It relies on the Add calls below all succeeding,
	/// because the method has no error handling.
	/// </summary>
	public override void FillDictionary()
	{
		// The field is reached through the type name, so it is static and shared by all Language
		// objects. Assigning a new Dictionary discards whatever another language or an earlier
		// call put there, so languages replace each other rather than merge. It also keeps a
		// second call from failing on keys that are already present. The default string comparer
		// is used, so lookups must match a key's case exactly: "And" is found, but "and" is not.
		Language._languageDictionary = new Dictionary<string, string>();

		// Dictionary.Add throws ArgumentException when a key already exists, so every key in this
		// method must be unique. If a key were duplicated, filling would stop at that line and no
		// later entry would be added. Identity pairs such as this one are still needed, because a
		// lookup can only succeed if the key is present.
		Language._languageDictionary.Add("Yes", "Yes");
		Language._languageDictionary.Add("No", "No");
		Language._languageDictionary.Add("OK", "OK");
		Language._languageDictionary.Add("Cancel", "Cancel");
		Language._languageDictionary.Add("Submit", "Submit");
		Language._languageDictionary.Add("Start", "Start");
		Language._languageDictionary.Add("Restart", "Restart");
		Language._languageDictionary.Add("Resume", "Resume");
		Language._languageDictionary.Add("Play", "Play");
		// Keys are looked up and values are displayed, so only the value may be reworded freely.
		// Here the key "Main menu" shows the word "Home".
		Language._languageDictionary.Add("Main menu", "Home");
		Language._languageDictionary.Add("Next", "Next");
		Language._languageDictionary.Add("Buy", "Buy");
		Language._languageDictionary.Add("Select", "Select");
		Language._languageDictionary.Add("Selected", "Selected");

		Language._languageDictionary.Add("Challenges", "Challenges");
		Language._languageDictionary.Add("Missions", "Missions");
		// Both the menu label and the reward text are kept under separate keys, so each can be
		// reworded without touching the other.
		Language._languageDictionary.Add("Weekly challenge", "Weekly challenge");

		Language._languageDictionary.Add("Player", "Player");
		Language._languageDictionary.Add("Characters", "Characters");
		Language._languageDictionary.Add("Space Scooters", "Space Scooters");
		Language._languageDictionary.Add("Shop", "Shop");
		Language._languageDictionary.Add("IAP shop", "Store");
		Language._languageDictionary.Add("Restore purchases", "Restore purchases");
		Language._languageDictionary.Add("Leaderboard", "Leaderboard");
		Language._languageDictionary.Add("Friends", "Friends");
		Language._languageDictionary.Add("Settings", "Settings");
		
		// Punctuation such as the exclamation mark is part of the value, so any text added around
		// it must not add its own.
		Language._languageDictionary.Add("Free", "Free!");
		Language._languageDictionary.Add("Completed", "Completed");

		Language._languageDictionary.Add("Gives you", "Gives you");
		// The value is lower case, unlike its key, so that it reads correctly in the middle of a
		// sentence.
		Language._languageDictionary.Add("And", "and");

		Language._languageDictionary.Add("Score", "Score");
		Language._languageDictionary.Add("Base score", "Base score");
		Language._languageDictionary.Add("Coins bonus", "Bonus from coins");
		Language._languageDictionary.Add("Highscore", "Highscore");
		Language._languageDictionary.Add("Highscores", "Highscores");
		// The two highscore forms and the "New highscore" banner are separate entries, so
		// singular, plural and announcement can each change on their own.
		Language._languageDictionary.Add("New highscore", "New highscore!");

		Language._languageDictionary.Add("Results", "Results");

		Language._languageDictionary.Add("Tap to play", "Tap to play!");
		Language._languageDictionary.Add("Tap", "Tap!");

		Language._languageDictionary.Add("Weekly challenge reward", "Completion reward");
		// The singular and plural forms are separate keys, and whoever formats them must choose by
		// count. For example, 1 with "Remaining day" gives "1 day", and 5 with "Remaining days"
		// gives "5 days".
		Language._languageDictionary.Add("Remaining day", "{0} day");
		Language._languageDictionary.Add("Remaining days", "{0} days");
		Language._languageDictionary.Add("Challenge ends in", "Challenge ends in");
		Language._languageDictionary.Add("New challenge in", "New challenge in");

		Language._languageDictionary.Add("Facebook login", "Log in to Facebook");
		Language._languageDictionary.Add("Facebook permissions", "Facebook permissions");
		// Long messages are stored as single values; any line wrapping is left to whatever
		// displays them.
		Language._languageDictionary.Add("Facebook explanation", "This game will never post anything on your Facebook page, but requires publish permissions to upload your highscore.");
		Language._languageDictionary.Add("Invite friends", "Invite friends");

		Language._languageDictionary.Add("Single use", "Single use");
		Language._languageDictionary.Add("Upgrades", "Upgrades");

		// One format slot: 3 gives "You have: 3".
		Language._languageDictionary.Add("Available amount", "You have: {0}");

		Language._languageDictionary.Add("Random reward", "Random reward");

		Language._languageDictionary.Add("Skip mission", "Skip mission");
		Language._languageDictionary.Add("Skip missions", "Skip missions");
		// Single quotes have no special meaning in composite formatting; only braces do. So "Jump
		// 10 times" as {0} in the description below gives "Instantly completes 'Jump 10 times'".
		Language._languageDictionary.Add("Skip mission subtitle", "Mission {0}");
		Language._languageDictionary.Add("Skip mission description", "Instantly completes '{0}'");

		Language._languageDictionary.Add("Space Scooter", "Space Scooter");
		Language._languageDictionary.Add("Get a real Space Scooter", "Get a real Space Scooter");
		Language._languageDictionary.Add("Open webshop", "Open webshop");

		Language._languageDictionary.Add("Like us on facebook", "Like us on Facebook");
		// {0} holds the reward text, for example "50 coins" gives "Get 50 coins".
		Language._languageDictionary.Add("Get like us reward", "Get {0}");

		Language._languageDictionary.Add("Language select", "Language");
		Language._languageDictionary.Add("Sound effects", "Sound effects");
		Language._languageDictionary.Add("Music", "Music");
		Language._languageDictionary.Add("Achievements", "Achievements");
		Language._languageDictionary.Add("Information", "Information");
		Language._languageDictionary.Add("Logout", "Log out");
		Language._languageDictionary.Add("Reset tutorial", "Reset tutorial");
		Language._languageDictionary.Add("Notifications", "Notifications");
		Language._languageDictionary.Add("Privacy policy", "Privacy policy");
		// Like the other message entries, this one pairs with a short title or button key, and
		// each keeps its own text.
		Language._languageDictionary.Add("Privacy policy message", "The privacy policy for this game can be found by clicking the button below.");
		Language._languageDictionary.Add("Support", "Support");
		Language._languageDictionary.Add("Support message", "Support message");
		Language._languageDictionary.Add("Credits", "Credits");
		Language._languageDictionary.Add("Credits message", "This game has been commissioned by Space Scooter and Jalbetia, and has been developed by GARLATRO.");

		// "Regular play" and "Play" share the same value but are separate keys, so the contest
		// menu label can change without changing the main Play button.
		Language._languageDictionary.Add("Play for prizes", "Play for prizes");
		Language._languageDictionary.Add("Regular play", "Play");
		Language._languageDictionary.Add("Contests", "Contests");
		Language._languageDictionary.Add("Contest results", "Contest results");
		Language._languageDictionary.Add("Contests message", "Select the prize you wish to play for!");
		Language._languageDictionary.Add("No contests message", "There are no new contests at this moment");
		Language._languageDictionary.Add("No contest results message", "There are no new results for contests in which you participated");
		// This uses the same template as the mission target "Target score" below, but under its
		// own key: 5000 gives "Score 5000 points".
		Language._languageDictionary.Add("Contest target score", "Score {0} points");
		Language._languageDictionary.Add("Contest time left", "Ends in:");
		Language._languageDictionary.Add("Contest waiting for result", "Waiting for result");
		// The value contains a real line break and ends with two more. For example, 20 gives a
		// first line "Space Scooter", then "20% discount code:" followed by a blank line. The
		// percent sign sits outside the braces, so it is printed as plain text.
		Language._languageDictionary.Add("Contest voucher message", "Space Scooter\n{0}% discount code:\n\n");
		Language._languageDictionary.Add("Contest rules", "Rules");
		Language._languageDictionary.Add("Contest information", "Contest information");
		Language._languageDictionary.Add("Contest information message", "You can earn real prizes by participating in our special contests. Select a prize you wish to play for, reach the required score and you will earn a chance to win it.");
		Language._languageDictionary.Add("Contest rules and conditions", "Rules & conditions");
		// The rules are one value with paragraphs separated by "\n\n". It ends with a double line
		// break, so any text placed after it starts as a new paragraph.
		Language._languageDictionary.Add("Contest rules and conditions message", "You need to be logged in and have a functional Internet connection to participate.\n\nWinners will be selected at random from all people who have reached the required score.\n\nWinners will be contacted by email. If no response is received within a week, a new winner will be selected.\n\nWinners will not be determined directly after a contest ends, this may take a few days.\n\nPrizes and contest frequency will be determined by Space Scooter.\n\nSpace Scooter reserves the right to change or end all contests at any point in time.\n\n");
		// This extra paragraph is held under its own key and also ends in "\n\n", so it can be
		// shown after the general rules on one platform only.
		Language._languageDictionary.Add("Contest rules and conditions message IOS", "Apple is not involved in this contest as a sponsor or in any other way. No Apple products will be rewarded as prizes.\n\n");
		// The won and lost titles share the value "Contest result" but have separate keys, so
		// either title can change without affecting the other.
		Language._languageDictionary.Add("Contest won title", "Contest result");
		Language._languageDictionary.Add("Contest won message", "Congratulations, you have won this prize! All winners will be contacted by email shortly after this contest.");
		Language._languageDictionary.Add("Contest won close", "Nice!");
		Language._languageDictionary.Add("Contest lost title", "Contest result");
		Language._languageDictionary.Add("Contest lost message", "Sorry, you did not win this prize, but you have still won something!");
		Language._languageDictionary.Add("Contest success title", "Success!");
		Language._languageDictionary.Add("Contest success message", "You have completed the objective of this contest and now have a chance of winning this prize!");
		Language._languageDictionary.Add("Contest success close", "Nice!");
		Language._languageDictionary.Add("Contest failure title", "Too bad!");
		Language._languageDictionary.Add("Contest failure message", "You did not complete the objective of this contest, feel free to try again!");
		Language._languageDictionary.Add("Contest failure close", "OK");

		// Each failure popup has a title, a message and two button labels. Here the confirm button
		// reads "Retry" rather than the generic "OK".
		Language._languageDictionary.Add("Contest completion submit failure title", "Completion not submitted");
		Language._languageDictionary.Add("Contest completion submit failure message", "Sorry, your completion of the objective of this contest could not be submitted to the server. Would you like to try again?");
		Language._languageDictionary.Add("Contest completion submit failure cancel", "Cancel");
		Language._languageDictionary.Add("Contest completion submit failure confirm", "Retry");

		Language._languageDictionary.Add("Contest login required message", "In order to play for prizes, you need to log in");
		Language._languageDictionary.Add("Email required", "Email address");
		Language._languageDictionary.Add("Contest email required message", "In order to play for prizes, you need to enter your email address");
		Language._languageDictionary.Add("Contest login success title", "Login success");
		Language._languageDictionary.Add("Contest login success starting message", "You will now play for your selected prize!");
		// These two messages cover the two outcomes after a contest login: either a new attempt
		// starts, or the player is already taking part in that contest.
		Language._languageDictionary.Add("Contest login success already completed message", "You are already participating in this contest.");

		// "Login" and "Log in" differ only in spacing. Both are kept, because a lookup must use
		// one exact string.
		Language._languageDictionary.Add("Login", "Login");
		Language._languageDictionary.Add("Log in", "Log in");
		Language._languageDictionary.Add("Log in with Facebook", "Log in with Facebook");
		Language._languageDictionary.Add("Email", "Email");
		Language._languageDictionary.Add("Password", "Password");
		Language._languageDictionary.Add("Repeat password", "Repeat password");
		Language._languageDictionary.Add("Register", "Register");
		Language._languageDictionary.Add("Username", "Username");
		Language._languageDictionary.Add("Reset password", "Reset password");
		Language._languageDictionary.Add("Sex", "Sex");
		Language._languageDictionary.Add("Age", "Age");
		// This is the consent line shown next to a checkbox-style agreement during registration.
		// It is a full sentence with its capitals baked in.
		Language._languageDictionary.Add("I agree text", "YES, I want to be notified about the developments of the Jalbetia Space Scooter Game and the contest winners");
		Language._languageDictionary.Add("Reset password popup message", "Enter you email address below to reset your password");
		Language._languageDictionary.Add("Reset password success message", "Instructions for resetting your password have been sent to you by email.");

		Language._languageDictionary.Add("Unknown email title", "Unknown email address");
		Language._languageDictionary.Add("Unknown email message", "The email address you entered is unknown.");
		Language._languageDictionary.Add("Invalid input", "Invalid input");
		Language._languageDictionary.Add("Invalid input message", "Some of the input you entered is invalid.");
		Language._languageDictionary.Add("Invalid login title", "Invalid login");
		Language._languageDictionary.Add("Invalid login message", "Could not log in using the specified username/email address and password.");
		Language._languageDictionary.Add("Invalid username title", "Invalid username");
		// The length limits appear here only as text. Nothing in this method connects them to any
		// check, so they must be edited by hand if the allowed length changes.
		Language._languageDictionary.Add("Invalid username message", "The username you entered is invalid. It should contain 3-20 characters and should not include '@'.");
		Language._languageDictionary.Add("Invalid email title", "Invalid email address");
		Language._languageDictionary.Add("Invalid email message", "The email address you entered is invalid.");
		Language._languageDictionary.Add("Invalid password title", "Invalid password");
		// The same applies to the 6–30 character password range stated here.
		Language._languageDictionary.Add("Invalid password message", "The password you entered is invalid. It should contain 6-30 characters.");
		Language._languageDictionary.Add("Passwords do not match message", "The passwords you entered do not match.");
		Language._languageDictionary.Add("Username not available title", "Username not available");
		Language._languageDictionary.Add("Username not available message", "The username you entered is no longer available.");
		Language._languageDictionary.Add("Email not available title", "Email not available");
		Language._languageDictionary.Add("Email not available message", "The email address you entered is no longer available.");
		// Every validation error has a title key and a message key, and both must exist for the
		// popup to find its text.
		Language._languageDictionary.Add("No sex title", "No sex given");
		Language._languageDictionary.Add("No sex message", "You forgot to enter a sex");
		Language._languageDictionary.Add("Invalid age title", "Invalid age");
		Language._languageDictionary.Add("Invalid age message", "The age you've entered is incorrect");

		Language._languageDictionary.Add("Revive popup title", "Ouch!");
		// There are three slots, for a count, an item name and the amount the player owns. For
		// example, 1, "Health Drink" and 3 give "Do you want to revive for 1 Health Drink? You
		// have 3."
		Language._languageDictionary.Add("Revive popup message", "Do you want to revive for {0} {1}? You have {2}.");

		Language._languageDictionary.Add("Surprise reveal popup title", "Surprise crate");
		Language._languageDictionary.Add("Surprise reveal open", "Open!");
		Language._languageDictionary.Add("Surprise reveal close", "Nice!");

		Language._languageDictionary.Add("Weekly challenge reward popup title", "Challenge completed!");
		Language._languageDictionary.Add("You collected", "You collected");
		Language._languageDictionary.Add("You earned", "You earned");
		// Several popups use "Nice!" as their close button, but each has its own key so each one
		// can be reworded alone.
		Language._languageDictionary.Add("Weekly challenge reward close", "Nice!");

		Language._languageDictionary.Add("Quit game popup title", "Quit game?");
		Language._languageDictionary.Add("Quit game popup message", "Are you sure you want to quit this game?");
		Language._languageDictionary.Add("End run popup title", "End run?");
		Language._languageDictionary.Add("End run popup message", "Are you sure you want to end this run? All progress will be lost.");

		// {0} is the currency name: "Coins" gives the title "Not enough Coins" and the message
		// "You do not have enough Coins. Do you want to buy more?"
		Language._languageDictionary.Add("Insufficient coins popup title", "Not enough {0}");
		Language._languageDictionary.Add("Insufficient coins popup message", "You do not have enough {0}. Do you want to buy more?");

		Language._languageDictionary.Add("Retry Facebook popup title", "Oops!");
		Language._languageDictionary.Add("Retry Facebook popup message", "Highscores could not be retrieved. Try again?");
		Language._languageDictionary.Add("Facebook login error popup title", "Oops!");
		Language._languageDictionary.Add("Facebook login error message", "Something went wrong with logging in to Facebook. Please try again.");
		Language._languageDictionary.Add("Facebook no friends permission popup title", "Permission required");
		// The permission messages explain why each permission is needed, and they pair with the
		// shared "Permission required" titles above them.
		Language._languageDictionary.Add("Facebook no friends permission popup message", "In order to use the highscores, you must allow the friend permission to be able to compare your score to friends. Please try again.");
		Language._languageDictionary.Add("Facebook no publish permission popup title", "Permission required");
		Language._languageDictionary.Add("Facebook no publish permission popup message", "In order to use the highscores, you must allow the publish permission to be able to submit your score. We will never post on your Facebook page. Please try again.");
		Language._languageDictionary.Add("Facebook invite friends success popup title", "Friends invited");
		Language._languageDictionary.Add("Facebook invite friends success popup message", "The invite has been send successfully to the selected friend(s).");
		Language._languageDictionary.Add("Facebook invite friends error popup title", "Oops!");
		Language._languageDictionary.Add("Facebook invite friends error popup message", "Something went wrong with your request. Try again later.");
		Language._languageDictionary.Add("Facebook invite friends native title", "Invite friends");
		// {0} holds the inviting player's name, and the result is the text of the invitation sent
		// to friends.
		Language._languageDictionary.Add("Facebook invite friends native message", "{0} invites you to play Jalbetia Space Scooter Game.");

		Language._languageDictionary.Add("Game Center log in popup title", "Not logged in");
		// The settings path written here is plain text and is not checked against the device.
		Language._languageDictionary.Add("Game Center log in popup message", "You're not logged in to Game Center. To log in, go to System Settings > Game Center.");

		Language._languageDictionary.Add("Purchases restored popup title", "Purchases restored");
		Language._languageDictionary.Add("Purchases restored popup message", "All applicable purchases have been restored.");

		// The spelling of keys must be copied exactly by any lookup; only the values are
		// player-facing.
		Language._languageDictionary.Add("IAP succes popup title", "Purchase successful");
		Language._languageDictionary.Add("IAP succes popup message", "Your purchase was successful. Thank you!");
		Language._languageDictionary.Add("IAP failure popup title", "Action unsuccessful");
		Language._languageDictionary.Add("IAP failure popup message", "Sorry, there was an unexpected problem with the store.");

		Language._languageDictionary.Add("Rate us popup title", "Rate this app?");
		Language._languageDictionary.Add("Rate us popup message", "Thank you for playing this game. Would you like to rate this app?");
		Language._languageDictionary.Add("Not now", "Not now");
		Language._languageDictionary.Add("Never", "Never");

		Language._languageDictionary.Add("No video available popup title", "Oops!");
		Language._languageDictionary.Add("No video available popup message", "Something went wrong showing the video. Try again later.");

		Language._languageDictionary.Add("Update available popup title", "New update available");
		// The Android and iOS variants name different stores. When the wording changes, both must
		// be updated to stay in step.
		Language._languageDictionary.Add("Update available Android popup message", "A new update is available. Download it now from the Google Play Store!");
		Language._languageDictionary.Add("Update available iOS popup message", "A new update is available. Download it now from the Apple App Store!");
		Language._languageDictionary.Add("Update available popup close", "Download now!");

		Language._languageDictionary.Add("Facebook login reward popup title", "Login reward");
		// {0} is the reward amount: 100 gives "...You've been rewarded 100 coins."
		Language._languageDictionary.Add("Facebook login reward popup message", "Thank you for logging in to Facebook. You've been rewarded {0} coins.");

		Language._languageDictionary.Add("Connection error popup title", "Connection failure");
		Language._languageDictionary.Add("Connection error popup message", "Sorry, there seems to be a problem connecting to the server. Please try again later.");

		Language._languageDictionary.Add("Rewards", "Rewards");
		Language._languageDictionary.Add("Multiplier increase", "Multiplier increase");
		Language._languageDictionary.Add("Progress", "Progress");
		Language._languageDictionary.Add("Complete other missions", "Complete your other missions");
		// The leading space is part of the value so that it can be appended straight onto a
		// target. For example, "Score 1000 points" becomes "Score 1000 points in one run".
		Language._languageDictionary.Add("Single run suffix", " in one run");
		// This value starts with a comma and a space for appending. For example, 250 gives ", 250
		// left", so "Collect 500 coins" becomes "Collect 500 coins, 250 left".
		Language._languageDictionary.Add("Progress suffix", ", {0} left");

		// Mission templates: {0} is usually the count and {1}, when present, is a plural item
		// name. For example, 5 and "Coin Magnets" in "Target powerup" give "Pick up 5 Coin
		// Magnets".
		Language._languageDictionary.Add("Target complete runs", "Complete {0} runs");
		Language._languageDictionary.Add("Target coins", "Collect {0} coins");
		Language._languageDictionary.Add("Target score", "Score {0} points");
		Language._languageDictionary.Add("Target jump", "Jump {0} times");
		Language._languageDictionary.Add("Target duck", "Duck {0} times");
		Language._languageDictionary.Add("Target powerup", "Pick up {0} {1}");
		Language._languageDictionary.Add("Target shield", "Use {0} {1}");
		Language._languageDictionary.Add("Target revives", "Pick up {0} {1}");
		Language._languageDictionary.Add("Target use revive", "Revive {0} times");
		Language._languageDictionary.Add("Target use headstarts", "Use a Headstart {0} times");
		Language._languageDictionary.Add("Target use score triplers", "Use a Bonus Multiplier {0} times");
		Language._languageDictionary.Add("Target buy consumables", "Buy {0} {1}");
		Language._languageDictionary.Add("Target coins in space", "Pick up {0} coins in space");
		Language._languageDictionary.Add("Target coins with magnet", "Pick up {0} coins with a Coin Magnet");
		// {0} here is the total number of planets, not progress: 3 gives "Visit all 3 planets".
		Language._languageDictionary.Add("Target visit planets", "Visit all {0} planets");
		Language._languageDictionary.Add("Target space", "Make {0} trips through space");
		// The slot order differs from the other templates, because {0} is the boss name and {1}
		// the count. For example, "Qorg" and 3 give "Defeat Qorg 3 times", while swapping them
		// would read "Defeat 3 Qorg times".
		Language._languageDictionary.Add("Target defeat boss", "Defeat {0} {1} times");
		Language._languageDictionary.Add("Target spend coins", "Spend {0} coins");
		// Restrictions begin with ", " so they can follow a target directly. For example, "Score
		// 1000 points in one run" becomes "Score 1000 points in one run, without collecting
		// coins".
		Language._languageDictionary.Add("Restriction coins", ", without collecting coins");
		Language._languageDictionary.Add("Restriction coins in space", ", without collecting coins in space");

		// The notification title and body are kept as ordinary entries, so they follow the same
		// per-language replacement as the rest of the table.
		Language._languageDictionary.Add("Weekly notification title", "Jalbetia Space Scooter Game");
		Language._languageDictionary.Add("Weekly notification body", "A new weekly challenge has started");

		// Items come in singular and plural key pairs, with descriptions alongside. Whoever builds
		// a sentence picks the key whose form fits the count.
		Language._languageDictionary.Add("Coin", "Coin");
		Language._languageDictionary.Add("Coins", "Coins");
		Language._languageDictionary.Add("Coins pack description", "Provides you with {0} coins");
		Language._languageDictionary.Add("Shield", "Shield");
		Language._languageDictionary.Add("Shields", "Shields");
		Language._languageDictionary.Add("Shield description", "Lets you hit an obstacle without crashing");
		Language._languageDictionary.Add("Shield upgradable description", "Increases Shield duration");
		Language._languageDictionary.Add("Headstart", "Headstart");
		Language._languageDictionary.Add("Headstarts", "Headstarts");
		Language._languageDictionary.Add("Headstart description", "Lets you cover the first meters at rocket speed");
		// The keys keep their older internal names while the values show the current item names.
		// For example, "Score tripler" shows "Bonus Multiplier" and, further down, "Boost" shows
		// "Rocket Booster".
		Language._languageDictionary.Add("Score tripler", "Bonus Multiplier");
		Language._languageDictionary.Add("Score triplers", "Bonus Multipliers");
		// The "by 3" is written as text only and is not taken from any value in this method.
		Language._languageDictionary.Add("Score tripler description", "Increases your score multiplier by 3 during the entire run");
		Language._languageDictionary.Add("Coin magnet", "Coin Magnet");
		Language._languageDictionary.Add("Coin magnets", "Coin Magnets");
		Language._languageDictionary.Add("Coin magnet description", "Increases Coin Magnet duration");
		Language._languageDictionary.Add("Score doubler", "Score Doubler");
		Language._languageDictionary.Add("Score doublers", "Score Doublers");
		Language._languageDictionary.Add("Score doubler description", "Increases Score Doubler duration");
		Language._languageDictionary.Add("Boost", "Rocket Booster");
		Language._languageDictionary.Add("Boosts", "Rocket Boosters");
		Language._languageDictionary.Add("Boost description", "Increases Rocket Booster duration");
		Language._languageDictionary.Add("High jump", "Power Jump");
		Language._languageDictionary.Add("High jumps", "Power Jumps");
		Language._languageDictionary.Add("Revive", "Health Drink");
		Language._languageDictionary.Add("Revives", "Health Drinks");
		// {0} is the number of drinks in the pack: 5 gives "Provides you with 5 Health Drinks".
		Language._languageDictionary.Add("Revives pack description", "Provides you with {0} Health Drinks");
		Language._languageDictionary.Add("Goods", "Specials");
		Language._languageDictionary.Add("Coin doubler", "Coin Doubler");
		Language._languageDictionary.Add("Coin doubler short description", "Doubles coins");
		Language._languageDictionary.Add("Coin doubler description", "Each coin you collect is doubled");
		Language._languageDictionary.Add("Surprise crate", "Surprise Crate");
		Language._languageDictionary.Add("Surprise crates", "Surprise Crates");
		Language._languageDictionary.Add("Surprise crate description", "Grants coins, Shields, Health Drinks, Headstarts, or Bonus Multipliers");
		// Pack names are numbered keys with the number repeated in the value. The Health Drinks
		// packs show a different word from their keys.
		Language._languageDictionary.Add("Coins pack 1", "Coins pack 1");
		Language._languageDictionary.Add("Coins pack 2", "Coins pack 2");
		Language._languageDictionary.Add("Coins pack 3", "Coins pack 3");
		Language._languageDictionary.Add("Coins pack 4", "Coins pack 4");
		Language._languageDictionary.Add("Coins pack 5", "Coins pack 5");
		Language._languageDictionary.Add("Revives pack 1", "Health Drinks pack 1");
		Language._languageDictionary.Add("Revives pack 2", "Health Drinks pack 2");
		Language._languageDictionary.Add("Revives pack 3", "Health Drinks pack 3");
		Language._languageDictionary.Add("Combination pack starter", "Starter Pack");
		Language._languageDictionary.Add("Combination pack starter short description", "A bit of everything");
		// The three slots are filled in order: coins, Shields, Health Drinks. For example, 500, 2
		// and 1 give "Provides you with 500 coins, 2 Shields and 1 Health Drinks".
		Language._languageDictionary.Add("Combination pack starter description", "Provides you with {0} coins, {1} Shields and {2} Health Drinks");

		Language._languageDictionary.Add("Outfits", "Outfits");
		// {0} is the name of the item that must be unlocked first, for example "Unlock Space suit
		// first".
		Language._languageDictionary.Add("Unlock first", "Unlock {0} first");
		// The character and boss keys are fixed identifiers mapped to display names, so renaming a
		// character only changes the value.
		Language._languageDictionary.Add("Messi", "Jalbetia");
		Language._languageDictionary.Add("Boss 1", "Qorg");
		Language._languageDictionary.Add("Boss 2", "Officer Dash");
		Language._languageDictionary.Add("Boss 3", "Nova");
		Language._languageDictionary.Add("Messi Outfit Scooter", "Space Scooter shirt");
		Language._languageDictionary.Add("Messi Outfit Messi", "Jalbetia shirt");
		Language._languageDictionary.Add("Messi Outfit 3", "Sport pro outfit");
		Language._languageDictionary.Add("Messi Outfit 4", "Space suit");
		Language._languageDictionary.Add("Jalbetia Outfit 5", "Striped shirt");
		// Outfit keys combine the owner's key, the word "Outfit" and a number. Several outfits
		// share the value "Space suit" while keeping distinct keys.
		Language._languageDictionary.Add("Boss 1 Outfit 1", "Space suit");
		Language._languageDictionary.Add("Boss 1 Outfit 2", "Dark lord costume");
		Language._languageDictionary.Add("Boss 1 Outfit 3", "Bear pyjamas");
		Language._languageDictionary.Add("Boss 2 Outfit 1", "Space suit");
		Language._languageDictionary.Add("Boss 2 Outfit 2", "'Dashing' outfit");
		Language._languageDictionary.Add("Boss 2 Outfit 3", "Dark Dash outfit");
		Language._languageDictionary.Add("Boss 3 Outfit 1", "Winged costume");
		Language._languageDictionary.Add("Boss 3 Outfit 2", "Dark angel costume");
		Language._languageDictionary.Add("Boss 3 Outfit 3", "Angel costume");

		// The scooter keys are lettered A to D, and each maps to the name of one scooter variant.
		Language._languageDictionary.Add("Scooter hero A", "Classic Space Scooter");
		Language._languageDictionary.Add("Scooter hero B", "Jalbetia Space Scooter");
		Language._languageDictionary.Add("Scooter hero C", "Blue Space Scooter");
		Language._languageDictionary.Add("Scooter hero D", "Pink Space Scooter");

		// {0} is a power-up name: "Shield" gives "Shield duration bonus". "No bonus" below is the
		// text for when no such bonus applies.
		Language._languageDictionary.Add("Powerup duration bonus", "{0} duration bonus");
		Language._languageDictionary.Add("No bonus", "No bonus");

		Language._languageDictionary.Add("Me", "Me");

		// These keys are SystemLanguage enum member names, produced by ToString, so
		// "ChineseSimplified" is the key behind "Chinese (simplified)". Each language is named in
		// English here, because this table is the English one.
		Language._languageDictionary.Add(SystemLanguage.English.ToString(), "English");
		Language._languageDictionary.Add(SystemLanguage.French.ToString(), "French");
		Language._languageDictionary.Add(SystemLanguage.German.ToString(), "German");
		Language._languageDictionary.Add(SystemLanguage.Spanish.ToString(), "Spanish");
		Language._languageDictionary.Add(SystemLanguage.Dutch.ToString(), "Dutch");
		Language._languageDictionary.Add(SystemLanguage.Turkish.ToString(), "Turkish");
		Language._languageDictionary.Add(SystemLanguage.Russian.ToString(), "Russian");
		Language._languageDictionary.Add(SystemLanguage.ChineseSimplified.ToString(), "Chinese (simplified)");
		Language._languageDictionary.Add(SystemLanguage.ChineseTraditional.ToString(), "Chinese (traditional)");
		Language._languageDictionary.Add(SystemLanguage.Japanese.ToString(), "Japanese");
		Language._languageDictionary.Add(SystemLanguage.Indonesian.ToString(), "Indonesian");

		// Tutorial messages
		Language._languageDictionary.Add("Tutorial Double Tap", "Double tap the screen to activate a Shield");
		// The tutorial entries are single prompts; the longer story lines are in the dialog
		// section below.
		Language._languageDictionary.Add("Tutorial Completed", "Good Job, you did it!");
		// The value is one word, with no punctuation added.
		Language._languageDictionary.Add("Tutorial Swipe", "Swipe");

		// Tips
		Language._languageDictionary.Add("Tip prefix", "Tip: ");
		// Tip values start in lower case and the prefix above ends in a space, so "Tip: " followed
		// by a tip reads as one sentence, for example "Tip: double tap to activate a Shield".
		Language._languageDictionary.Add("Tip hurry down", "swipe down in midair to hurry down");
		Language._languageDictionary.Add("Tip cancel boost", "abort a Rocket Booster flight by swiping down");
		Language._languageDictionary.Add("Tip shield", "double tap to activate a Shield");
		Language._languageDictionary.Add("Tip upgrades", "buy upgrades to help you reach a higher score");
		Language._languageDictionary.Add("Tip score doubler", "the Score Doubler temporarily doubles your current score multiplier");
		// The figure of 10 points is plain text and is not linked to any scoring value in this
		// method.
		Language._languageDictionary.Add("Tip coins bonus", "each coin you collect will give you a score bonus of 10 points");
		Language._languageDictionary.Add("Tip finish missions", "finish missions to increase your score multiplier");
		Language._languageDictionary.Add("Tip finish missions 2", "finish missions to earn Surprise Crates");

		// Dialogs
		Language._languageDictionary.Add("Tap to continue", "Tap to continue");
		// Each numbered key holds one line of a scene, and within each scene the numbers run from
		// 1 upward without gaps.
		Language._languageDictionary.Add("Dialog tutorial start 1", "Welcome to our planet Qorg. Many earthlings have been here before you.");
		Language._languageDictionary.Add("Dialog tutorial start 2", "Why is that?");
		// Some dialog lines use typographic quote and apostrophe characters rather than ASCII
		// ones, so the file must be saved in an encoding that keeps them.
		Language._languageDictionary.Add("Dialog tutorial start 3", "We... ‘invite’... true heroes to join our competition. You are a true hero, right?");
		Language._languageDictionary.Add("Dialog tutorial start 4", "I'm Jalbetia. I'm a famous soccer player.");
		Language._languageDictionary.Add("Dialog tutorial start 5", "Close enough I suppose. Do you know how to ride a Space Scooter?");
		Language._languageDictionary.Add("Dialog tutorial start 6", "Of course!");
		Language._languageDictionary.Add("Dialog tutorial start 7", "Then, show me how good you are.");
		Language._languageDictionary.Add("Dialog tutorial start 8", "We need you in the INTERGALACTIC SPACE SCOOTER CHALLENGE!");

		// The closing scene of the tutorial has two lines, numbered 1 and 2.
		Language._languageDictionary.Add("Dialog tutorial end 1", "Well done! You've finished the tutorial, now get ready for the real race.");
		Language._languageDictionary.Add("Dialog tutorial end 2", "I was born ready.");

		// Scenes are grouped by boss number and by stage: encounter, battle and defeat. The first
		// boss has no encounter entries.
		Language._languageDictionary.Add("Dialog boss 1 battle 1", "Well done! You haven't disappointed me, Mr. Jalbetia. But, we've only just begun.");
		Language._languageDictionary.Add("Dialog boss 1 battle 2", "Thanks! I never dodge a great challenge.");
		Language._languageDictionary.Add("Dialog boss 1 battle 3", "Yes, but can you dodge my missiles? If you can’t, double tap the screen to use a shield.");
		Language._languageDictionary.Add("Dialog boss 1 battle 4", "You'd better be fast, or you may find that the portal to the next planet has closed.");
		Language._languageDictionary.Add("Dialog boss 1 battle 5", "Let’s go!");
		Language._languageDictionary.Add("Dialog boss 1 defeat 1", "You’ve won this round, but we’ll meet again!");

		// The second boss's scenes begin with an encounter of five lines before the battle scene,
		// and there is no defeat entry.
		Language._languageDictionary.Add("Dialog boss 2 encounter 1", "So, Qorg has come up with another strange looking earthling.");
		Language._languageDictionary.Add("Dialog boss 2 encounter 2", "Let's see if you can do better than those before you. I won’t make it easy for you!");
		Language._languageDictionary.Add("Dialog boss 2 encounter 3", "May the best man win.");
		Language._languageDictionary.Add("Dialog boss 2 encounter 4", "Yeah, whatever... Enough talk, let’s race!");
		Language._languageDictionary.Add("Dialog boss 2 encounter 5", "Yes, Sir!");
		Language._languageDictionary.Add("Dialog boss 2 battle 1", "Well, well. I heard you could do cool tricks on a Space Scooter, but this was great!");
		Language._languageDictionary.Add("Dialog boss 2 battle 2", "I love my Space Scooter and I know how to handle it!");
		Language._languageDictionary.Add("Dialog boss 2 battle 3", "Now, let’s see how you handle my missiles.");
		Language._languageDictionary.Add("Dialog boss 2 battle 4", "Oh no, not again!");

		Language._languageDictionary.Add("Dialog boss 3 encounter 1", "You probably think you can beat me, just because I'm a girl, don't you?");
		Language._languageDictionary.Add("Dialog boss 3 encounter 2", "No, I have the utmost respect for female athletes.");
		Language._languageDictionary.Add("Dialog boss 3 encounter 3", "I guess you respect fair play as well? Boring!");
		Language._languageDictionary.Add("Dialog boss 3 encounter 4", "Let’s race. Ladies first!");
		Language._languageDictionary.Add("Dialog boss 3 encounter 5", "Oh... How charming...");
		Language._languageDictionary.Add("Dialog boss 3 battle 1", "Once you've set your goal, there's no stopping you, is there? But it ends here. I will not be defeated!");
		Language._languageDictionary.Add("Dialog boss 3 battle 2", "We’ll see about that. Bring it on; I’ve still got a soccer game to finish!");
		Language._languageDictionary.Add("Dialog boss 3 battle 3", "Oops... Has nobody told you? We never stop racing, our races are endless!");
		Language._languageDictionary.Add("Dialog boss 3 battle 4", "Er... no. No one has told me. So, how will I get home?");
		Language._languageDictionary.Add("Dialog boss 3 battle 5", "I know a place where we could clone you. That way, you can stay here and we’ll send a clone back to earth.");
		Language._languageDictionary.Add("Dialog boss 3 battle 6", "We clone ourselves all the time around here!");
		Language._languageDictionary.Add("Dialog boss 3 battle 7", "No way! There’s only room for one Jalbetia in this universe!");
		Language._languageDictionary.Add("Dialog boss 3 battle 8", "Yeah, alright, relax. You can go home whenever you like.");
		Language._languageDictionary.Add("Dialog boss 3 battle 9", "Just thought it would be nice to race some more, you know...");
		Language._languageDictionary.Add("Dialog boss 3 battle 10", "I suppose I could stick around for now. So, let’s finish this race, then!");

		// The last defeat scene has two lines and ends the dialog entries in this table.
		Language._languageDictionary.Add("Dialog boss 3 defeat 1", "Well done, you're a true hero indeed!");
		Language._languageDictionary.Add("Dialog boss 3 defeat 2", "But there are still more challenges to be explored and highscores to be beaten...");
	}
}
