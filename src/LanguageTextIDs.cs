/*
 * Holds a flat table of string constants whose values are short English phrases, grouped loosely
 * by feature: common buttons, menus, scoring, weekly challenges, Facebook, settings, contests,
 * account forms, popups, mission targets, items, shop packs, characters, tutorials and boss
 * dialog. Most values read as labels naming a piece of text, such as "Skip mission description",
 * rather than as the text itself. Because the members are const, their values are copied into
 * calling code at compile time, and reading one does not run the class's static initialization.
 * The one non-constant member, pickerOptions, is built from a subset of these constants when the
 * type is first initialized.
 */
using UnityEngine;

/// <summary>
/// Has no instance state or methods and is not marked static, so it can be instantiated, but every
/// member is reached through the type name. At runtime only the values travel, not the member
/// names, so renaming a constant leaves behaviour unchanged, while editing a value changes the
/// string that every referencing site receives, including pickerOptions.
/// </summary>
public class LanguageTextIDs {
	/// <summary>
	/// Generic button and answer labels. Each value is the label spelled in plain words, mostly
	/// with a capital only on the first word, e.g. OK holds "OK" and MAIN_MENU holds "Main menu".
	/// </summary>
	public const string YES = "Yes";
	public const string NO = "No";
	public const string OK = "OK";
	public const string CANCEL = "Cancel";
	public const string SUBMIT = "Submit";
	public const string START = "Start";
	public const string RESTART = "Restart";
	public const string RESUME = "Resume";
	public const string PLAY = "Play";
	public const string MAIN_MENU = "Main menu";
	public const string NEXT = "Next";
	public const string BUY = "Buy";
	public const string SELECT = "Select";
	public const string SELECTED = "Selected";
	/// <summary>
	/// Navigation and menu section keys; all of them, from CHALLENGES through SETTINGS, reappear in
	/// pickerOptions, so a value changed here changes that array's content too.
	/// </summary>
	public const string CHALLENGES = "Challenges";
	public const string MISSIONS = "Missions";
	public const string WEEKLY_CHALLENGE = "Weekly challenge";
	public const string PLAYER = "Player";
	public const string CHARACTERS = "Characters";
	public const string SPACE_SCOOTERS = "Space Scooters";
	public const string SHOP = "Shop";
	public const string IAP_SHOP = "IAP shop";
	public const string RESTORE_PURCHASES = "Restore purchases";
	public const string LEADERBOARD = "Leaderboard";
	public const string FRIENDS = "Friends";
	public const string SETTINGS = "Settings";
	public const string FREE = "Free";
	public const string COMPLETED = "Completed";
	/// <summary>
	/// GIVES_YOU and AND are short connective keys; neither appears in pickerOptions.
	/// </summary>
	public const string GIVES_YOU = "Gives you";
	public const string AND = "And";
	/// <summary>
	/// HIGHSCORE and HIGHSCORES differ only by a trailing s in both name and value; only the plural
	/// is a picker entry.
	/// </summary>
	public const string SCORE = "Score";
	public const string BASE_SCORE = "Base score";
	public const string COINS_BONUS = "Coins bonus";
	public const string HIGHSCORE = "Highscore";
	public const string HIGHSCORES = "Highscores";
	public const string NEW_HIGHSCORE = "New highscore";
	public const string RESULTS = "Results";
	public const string TAP_TO_PLAY = "Tap to play";
	public const string TAP = "Tap";
	public const string WEEKLY_CHALLENGE_REWARD = "Weekly challenge reward";
	/// <summary>
	/// A singular and plural pair; nothing in this class chooses between them by count.
	/// </summary>
	public const string REMAINING_DAY = "Remaining day";
	public const string REMAINING_DAYS = "Remaining days";
	public const string CHALLENGE_ENDS_IN = "Challenge ends in";
	public const string NEW_CHALLENGE_IN = "New challenge in";
	/// <summary>
	/// FACEBOOK_LOGIN and FACEBOOK_PERMISSIONS are picker entries, while FACEBOOK_EXPLANATION is
	/// not.
	/// </summary>
	public const string FACEBOOK_LOGIN = "Facebook login";
	public const string FACEBOOK_PERMISSIONS = "Facebook permissions";
	public const string FACEBOOK_EXPLANATION = "Facebook explanation";
	public const string INVITE_FRIENDS = "Invite friends";
	/// <summary>
	/// SINGLE_USE and UPGRADES are picker entries, while AVAILABLE_AMOUNT and RANDOM_REWARD are
	/// not.
	/// </summary>
	public const string SINGLE_USE = "Single use";
	public const string UPGRADES = "Upgrades";
	public const string AVAILABLE_AMOUNT = "Available amount";
	public const string RANDOM_REWARD = "Random reward";
	/// <summary>
	/// Skip-mission keys come in singular, plural, subtitle and description forms; only
	/// SKIP_MISSIONS, the plural, is in pickerOptions.
	/// </summary>
	public const string SKIP_MISSION = "Skip mission";
	public const string SKIP_MISSIONS = "Skip missions";
	public const string SKIP_MISSION_SUBTITLE = "Skip mission subtitle";
	public const string SKIP_MISSION_DESCRIPTION = "Skip mission description";
	/// <summary>
	/// SPACE_SCOOTER is the singular of SPACE_SCOOTERS above, and both are picker entries, unlike
	/// GET_A_REAL_SCOOTER and OPEN_WEBSHOP.
	/// </summary>
	public const string SPACE_SCOOTER = "Space Scooter";
	public const string GET_A_REAL_SCOOTER = "Get a real Space Scooter";
	public const string OPEN_WEBSHOP = "Open webshop";
	public const string LIKE_US_ON_FACEBOOK = "Like us on facebook";
	public const string GET_LIKE_US_REWARD = "Get like us reward";
	/// <summary>
	/// Settings keys. Every constant from LANGUAGE_SELECT to NOTIFICATIONS is listed in
	/// pickerOptions, in the same order as declared here.
	/// </summary>
	public const string LANGUAGE_SELECT = "Language select";
	public const string SOUND_EFFECTS = "Sound effects";
	public const string MUSIC = "Music";
	public const string ACHIEVEMENTS = "Achievements";
	public const string INFORMATION = "Information";
	public const string LOGOUT = "Logout";
	public const string RESET_TUTORIAL = "Reset tutorial";
	public const string NOTIFICATIONS = "Notifications";
	/// <summary>
	/// PRIVACY_POLICY, SUPPORT and CREDITS each have a _MESSAGE partner whose value appends "
	/// message" to the base value; the base keys are picker entries, the message keys are not.
	/// </summary>
	public const string PRIVACY_POLICY = "Privacy policy";
	public const string PRIVACY_POLICY_MESSAGE = "Privacy policy message";
	public const string SUPPORT = "Support";
	public const string SUPPORT_MESSAGE = "Support message";
	public const string CREDITS = "Credits";
	public const string CREDITS_MESSAGE = "Credits message";
	/// <summary>
	/// Contest keys start here and run through the contest popup groups below; PLAY_FOR_PRIZES,
	/// REGULAR_PLAY, CONTESTS and CONTEST_RESULTS are picker entries.
	/// </summary>
	public const string PLAY_FOR_PRIZES = "Play for prizes";
	public const string REGULAR_PLAY = "Regular play";
	public const string CONTESTS = "Contests";
	public const string CONTEST_RESULTS = "Contest results";
	public const string CONTESTS_MESSAGE = "Contests message";
	public const string NO_CONTESTS_MESSAGE = "No contests message";
	public const string NO_CONTEST_RESULTS_MESSAGE = "No contest results message";
	/// <summary>
	/// From CONTEST_TARGET_SCORE to the IOS rules key, only CONTEST_RULES and CONTEST_INFORMATION
	/// are used by pickerOptions.
	/// </summary>
	public const string CONTEST_TARGET_SCORE = "Contest target score";
	public const string CONTEST_TIME_LEFT = "Contest time left";
	public const string CONTEST_WAITING_FOR_RESULT = "Contest waiting for result";
	public const string CONTEST_VOUCHER_MESSAGE = "Contest voucher message";
	public const string CONTEST_RULES = "Contest rules";
	public const string CONTEST_INFORMATION = "Contest information";
	public const string CONTEST_INFORMATION_MESSAGE = "Contest information message";
	public const string CONTEST_RULES_AND_CONDITIONS = "Contest rules and conditions";
	public const string CONTEST_RULES_AND_CONDITIONS_MESSAGE = "Contest rules and conditions message";
	/// <summary>
	/// A separate key whose value adds " IOS" to the general rules-and-conditions message value;
	/// choosing between the two happens outside this class.
	/// </summary>
	public const string CONTEST_RULES_AND_CONDITIONS_MESSAGE_IOS = "Contest rules and conditions message IOS";
	/// <summary>
	/// Result popups come in title, message and close triples for won, success and failure, but the
	/// lost case has only a title and a message.
	/// </summary>
	public const string CONTEST_WON_TITLE = "Contest won title";
	public const string CONTEST_WON_MESSAGE = "Contest won message";
	public const string CONTEST_WON_CLOSE = "Contest won close";
	public const string CONTEST_LOST_TITLE = "Contest lost title";
	public const string CONTEST_LOST_MESSAGE = "Contest lost message";
	public const string CONTEST_SUCCESS_TITLE = "Contest success title";
	public const string CONTEST_SUCCESS_MESSAGE = "Contest success message";
	public const string CONTEST_SUCCESS_CLOSE = "Contest success close";
	public const string CONTEST_FAILURE_TITLE = "Contest failure title";
	public const string CONTEST_FAILURE_MESSAGE = "Contest failure message";
	public const string CONTEST_FAILURE_CLOSE = "Contest failure close";
	/// <summary>
	/// The submit-failure popup has title, message, cancel and confirm keys, the only contest popup
	/// here with two button keys instead of a close key.
	/// </summary>
	public const string CONTEST_COMPLETION_SUBMIT_FAILURE_TITLE = "Contest completion submit failure title";
	public const string CONTEST_COMPLETION_SUBMIT_FAILURE_MESSSAGE = "Contest completion submit failure message";
	public const string CONTEST_COMPLETION_SUBMIT_FAILURE_CANCEL = "Contest completion submit failure cancel";
	public const string CONTEST_COMPLETION_SUBMIT_FAILURE_CONFIRM = "Contest completion submit failure confirm";
	/// <summary>
	/// Account form keys. LOGIN and LOG_IN are distinct keys whose values differ only by a space,
	/// "Login" versus "Log in"; neither is in pickerOptions.
	/// </summary>
	public const string LOGIN = "Login";
	public const string LOG_IN = "Log in";
	public const string LOG_IN_WITH_FACEBOOK = "Log in with Facebook";
	public const string EMAIL = "Email";
	public const string PASSWORD = "Password";
	public const string REPEAT_PASSWORD = "Repeat password";
	public const string REGISTER = "Register";
	public const string USERNAME = "Username";
	public const string RESET_PASSWORD = "Reset password";
	/// <summary>
	/// SEX, AGE and I_AGREE_TEXT are the last three entries of pickerOptions, while EMAIL,
	/// PASSWORD, USERNAME and REGISTER are not listed there.
	/// </summary>
	public const string SEX = "Sex";
	public const string AGE = "Age";
	public const string I_AGREE_TEXT = "I agree text";
	public const string RESET_PASSWORD_POPUP_MESSAGE = "Reset password popup message";
	public const string RESET_PASSWORD_SUCCESS_MESSAGE = "Reset password success message";
	/// <summary>
	/// Validation popups mostly pair a _TITLE and a _MESSAGE key whose values end in " title" and "
	/// message".
	/// </summary>
	public const string UNKNOWN_EMAIL_TITLE = "Unknown email title";
	public const string UNKNOWN_EMAIL_MESSAGE = "Unknown email message";
	public const string CONTEST_LOGIN_REQUIRED_MESSAGE = "Contest login required message";
	/// <summary>
	/// The value here is "Email required", with neither the "Contest" prefix nor the " title"
	/// suffix of its neighbours, so search by value when tracing this string.
	/// </summary>
	public const string CONTEST_EMAIL_REQUIRED_TITLE = "Email required";
	public const string CONTEST_EMAIL_REQUIRED_MESSAGE = "Contest email required message";
	public const string CONTEST_LOGIN_SUCCESS_TITLE = "Contest login success title";
	public const string CONTEST_LOGIN_SUCCESS_STARTING_MESSAGE = "Contest login success starting message";
	public const string CONTEST_LOGIN_SUCCESS_ALREADY_COMPLETED_MESSAGE = "Contest login success already completed message";
	/// <summary>
	/// The value is "Invalid input", likewise without a " title" suffix.
	/// </summary>
	public const string INVALID_INPUT_TITLE = "Invalid input";
	public const string INVALID_INPUT_MESSAGE = "Invalid input message";
	public const string INVALID_LOGIN_TITLE = "Invalid login title";
	public const string INVALID_LOGIN_MESSAGE = "Invalid login message";
	public const string INVALID_USERNAME_TITLE = "Invalid username title";
	public const string INVALID_USERNAME_MESSAGE = "Invalid username message";
	public const string INVALID_EMAIL_TITLE = "Invalid email title";
	public const string INVALID_EMAIL_MESSAGE = "Invalid email message";
	public const string INVALID_PASSWORD_TITLE = "Invalid password title";
	public const string INVALID_PASSWORD_MESSAGE = "Invalid password message";
	/// <summary>
	/// No _TITLE counterpart exists for this message key.
	/// </summary>
	public const string PASSWORDS_DO_NOT_MATCH_MESSAGE = "Passwords do not match message";
	public const string USERNAME_NOT_AVAILABLE_TITLE = "Username not available title";
	public const string USERNAME_NOT_AVAILABLE_MESSAGE = "Username not available message";
	public const string EMAIL_NOT_AVAILABLE_TITLE = "Email not available title";
	public const string EMAIL_NOT_AVAILABLE_MESSAGE = "Email not available message";
	public const string NO_SEX_TITLE = "No sex title";
	public const string NO_SEX_MESSAGE = "No sex message";
	public const string INVALID_AGE_TITLE = "Invalid age title";
	public const string INVALID_AGE_MESSAGE = "Invalid age message";
	/// <summary>
	/// General popup keys follow the same title and message pattern; some add button keys, such as
	/// the open and close pair for the surprise reveal.
	/// </summary>
	public const string REVIVE_POPUP_TITLE = "Revive popup title";
	public const string REVIVE_POPUP_MESSAGE = "Revive popup message";
	public const string SURPRISE_REVEAL_POPUP_TITLE = "Surprise reveal popup title";
	public const string SURPRISE_REVEAL_OPEN = "Surprise reveal open";
	public const string SURPRISE_REVEAL_CLOSE = "Surprise reveal close";
	public const string WEEKLY_CHALLENGE_REWARD_POPUP_TITLE = "Weekly challenge reward popup title";
	/// <summary>
	/// YOU_COLLECTED and YOU_EARNED sit inside the weekly reward popup group but carry no popup
	/// prefix in either name or value.
	/// </summary>
	public const string YOU_COLLECTED = "You collected";
	public const string YOU_EARNED = "You earned";
	public const string WEEKLY_CHALLENGE_REWARD_CLOSE = "Weekly challenge reward close";
	public const string QUIT_GAME_POPUP_TITLE = "Quit game popup title";
	public const string QUIT_GAME_POPUP_MESSAGE = "Quit game popup message";
	public const string END_RUN_POPUP_TITLE = "End run popup title";
	public const string END_RUN_POPUP_MESSAGE = "End run popup message";
	public const string INSUFFICIENT_COINS_POPUP_TITLE = "Insufficient coins popup title";
	public const string INSUFFICIENT_COINS_POPUP_MESSAGE = "Insufficient coins popup message";
	public const string RETRY_FACEBOOK_POPUP_TITLE = "Retry Facebook popup title";
	public const string RETRY_FACEBOOK_POPUP_MESSAGE = "Retry Facebook popup message";
	/// <summary>
	/// This title's value includes "popup" although its name does not.
	/// </summary>
	public const string FACEBOOK_LOGIN_ERROR_TITLE = "Facebook login error popup title";
	public const string FACEBOOK_LOGIN_ERROR_MESSAGE = "Facebook login error message";
	public const string FACEBOOK_NO_FRIENDS_PERMISSION_POPUP_TITLE = "Facebook no friends permission popup title";
	public const string FACEBOOK_NO_FRIENDS_PERMISSION_POPUP_MESSAGE = "Facebook no friends permission popup message";
	public const string FACEBOOK_NO_PUBLISH_PERMISSION_POPUP_TITLE = "Facebook no publish permission popup title";
	public const string FACEBOOK_NO_PUBLISH_PERMISSION_POPUP_MESSAGE = "Facebook no publish permission popup message";
	public const string FACEBOOK_INVITE_FRIENDS_SUCCESS_POPUP_TITLE = "Facebook invite friends success popup title";
	public const string FACEBOOK_INVITE_FRIENDS_SUCCESS_POPUP_MESSAGE = "Facebook invite friends success popup message";
	public const string FACEBOOK_INVITE_FRIENDS_ERROR_POPUP_TITLE = "Facebook invite friends error popup title";
	public const string FACEBOOK_INVITE_FRIENDS_ERROR_POPUP_MESSAGE = "Facebook invite friends error popup message";
	/// <summary>
	/// The native invite keys are a title and message pair kept apart from the success and error
	/// popups above.
	/// </summary>
	public const string FACEBOOK_INVITE_FRIENDS_NATIVE_TITLE = "Facebook invite friends native title";
	public const string FACEBOOK_INVITE_FRIENDS_NATIVE_MESSAGE = "Facebook invite friends native message";
	public const string GAME_CENTER_LOG_IN_POPUP_TITLE = "Game Center log in popup title";
	public const string GAME_CENTER_LOG_IN_POPUP_MESSAGE = "Game Center log in popup message";
	public const string PURCHASES_RESTORED_POPUP_TITLE = "Purchases restored popup title";
	public const string PURCHASES_RESTORED_POPUP_MESSAGE = "Purchases restored popup message";
	public const string IAP_SUCCES_POPUP_TITLE = "IAP succes popup title";
	public const string IAP_SUCCES_POPUP_MESSAGE = "IAP succes popup message";
	public const string IAP_FAILURE_POPUP_TITLE = "IAP failure popup title";
	public const string IAP_FAILURE_POPUP_MESSAGE = "IAP failure popup message";
	/// <summary>
	/// NOT_NOW and NEVER follow the rate-us popup as plain keys without a popup prefix.
	/// </summary>
	public const string RATE_US_POPUP_TITLE = "Rate us popup title";
	public const string RATE_US_POPUP_MESSAGE = "Rate us popup message";
	public const string NOT_NOW = "Not now";
	public const string NEVER = "Never";
	public const string NO_VIDEO_AVAILABLE_POPUP_TITLE = "No video available popup title";
	public const string NO_VIDEO_AVAILABLE_POPUP_MESSAGE = "No video available popup message";
	/// <summary>
	/// The title and close keys are shared, while the message splits into Android and iOS keys;
	/// this value spells "iOS", unlike the " IOS" in the contest rules key above.
	/// </summary>
	public const string UPDATE_AVAILABLE_POPUP_TITLE = "Update available popup title";
	public const string UPDATE_AVAILABLE_ANDROID_POPUP_MESSAGE = "Update available Android popup message";
	public const string UPDATE_AVAILABLE_IOS_POPUP_MESSAGE = "Update available iOS popup message";
	public const string UPDATE_AVAILABLE_POPUP_CLOSE = "Update available popup close";
	public const string FACEBOOK_LOGIN_REWARD_POPUP_TITLE = "Facebook login reward popup title";
	public const string FACEBOOK_LOGIN_REWARD_POPUP_MESSAGE = "Facebook login reward popup message";
	public const string CONNECTION_ERROR_POPUP_TITLE = "Connection error popup title";
	public const string CONNECTION_ERROR_POPUP_MESSAGE = "Connection error popup message";
	/// <summary>
	/// Mission screen keys; REWARDS, PROGRESS and the suffix keys are not in pickerOptions.
	/// </summary>
	public const string REWARDS = "Rewards";
	public const string MULTIPLIER_INCREASE = "Multiplier increase";
	public const string PROGRESS = "Progress";
	public const string COMPLETE_OTHER_MISSIONS = "Complete other missions";
	/// <summary>
	/// Named as suffixes; nothing in this class joins them to a target text.
	/// </summary>
	public const string SINGLE_RUN_SUFFIX = "Single run suffix";
	public const string PROGRESS_SUFFIX = "Progress suffix";
	/// <summary>
	/// Mission target keys, one per kind of goal. Names and values can differ, e.g. TARGET_SHIELDS
	/// holds "Target shield" and TARGET_COINS_WITH_MAGNETE holds "Target coins with magnet", so a
	/// string must be traced back by its value.
	/// </summary>
	public const string TARGET_COMPLETE_RUNS = "Target complete runs";
	public const string TARGET_COINS = "Target coins";
	public const string TARGET_SCORE = "Target score";
	public const string TARGET_JUMP = "Target jump";
	public const string TARGET_DUCK = "Target duck";
	public const string TARGET_POWERUP = "Target powerup";
	public const string TARGET_SHIELDS = "Target shield";
	public const string TARGET_REVIVES = "Target revives";
	public const string TARGET_USE_REVIVE = "Target use revive";
	public const string TARGET_USE_HEADSTARTS = "Target use headstarts";
	public const string TARGET_USE_SCORE_TRIPLERS = "Target use score triplers";
	public const string TARGET_BUY_CONSUMABLES = "Target buy consumables";
	public const string TARGET_COINS_IN_SPACE = "Target coins in space";
	public const string TARGET_COINS_WITH_MAGNETE = "Target coins with magnet";
	public const string TARGET_VISIT_PLANETS = "Target visit planets";
	public const string TARGET_SPACE = "Target space";
	public const string TARGET_DEFEAT_BOSS = "Target defeat boss";
	public const string TARGET_SPEND_COINS = "Target spend coins";
	/// <summary>
	/// Restriction keys mirror two of the target keys, coins and coins in space, with a
	/// "Restriction" prefix.
	/// </summary>
	public const string RESTRICTION_COINS = "Restriction coins";
	public const string RESTRICTION_COINS_IN_SPACE = "Restriction coins in space";
	/// <summary>
	/// A title and body pair for the weekly notification.
	/// </summary>
	public const string WEEKLY_NOTIFICATION_TITLE = "Weekly notification title";
	public const string WEEKLY_NOTIFICATION_BODY = "Weekly notification body";
	/// <summary>
	/// Item keys come in singular, plural and description sets, e.g. SHIELD, SHIELDS and
	/// SHIELD_DESCRIPTION; of this whole item and pack section, only COINS, REVIVES and GOODS are
	/// picker entries.
	/// </summary>
	public const string COIN = "Coin";
	public const string COINS = "Coins";
	public const string COINS_PACK_DESCRIPTION = "Coins pack description";
	public const string SHIELD = "Shield";
	public const string SHIELDS = "Shields";
	public const string SHIELD_DESCRIPTION = "Shield description";
	/// <summary>
	/// Shield is the only item here with an extra upgradable description key.
	/// </summary>
	public const string SHIELD_UPGRADABLE_DESCRIPTION = "Shield upgradable description";
	public const string HEADSTART = "Headstart";
	public const string HEADSTARTS = "Headstarts";
	public const string HEADSTART_DESCRIPTION = "Headstart description";
	public const string SCORE_TRIPLER = "Score tripler";
	public const string SCORE_TRIPLERS = "Score triplers";
	public const string SCORE_TRIPLER_DESCRIPTION = "Score tripler description";
	public const string COIN_MAGNET = "Coin magnet";
	public const string COIN_MAGNETS = "Coin magnets";
	public const string COIN_MAGNET_DESCRIPTION = "Coin magnet description";
	public const string SCORE_DOUBLER = "Score doubler";
	public const string SCORE_DOUBLERS = "Score doublers";
	public const string SCORE_DOUBLER_DESCRIPTION = "Score doubler description";
	public const string BOOST = "Boost";
	public const string BOOSTS = "Boosts";
	public const string BOOST_DESCRIPTION = "Boost description";
	/// <summary>
	/// High jump has singular and plural keys but no description key.
	/// </summary>
	public const string HIGH_JUMP = "High jump";
	public const string HIGH_JUMPS = "High jumps";
	public const string REVIVE = "Revive";
	public const string REVIVES = "Revives";
	public const string REVIVES_PACK_DESCRIPTION = "Revives pack description";
	public const string GOODS = "Goods";
	/// <summary>
	/// Coin doubler has no plural key, but has both a short and a full description, as the starter
	/// combination pack does.
	/// </summary>
	public const string COIN_DOUBLER = "Coin doubler";
	public const string COIN_DOUBLER_SHORT_DESCRIPTION = "Coin doubler short description";
	public const string COIN_DOUBLER_DESCRIPTION = "Coin doubler description";
	public const string SURPRISE_CRATE = "Surprise crate";
	public const string SURPRISE_CRATES = "Surprise crates";
	public const string SURPRISE_CRATE_DESCRIPTION = "Surprise crate description";
	/// <summary>
	/// Numbered pack keys, five for coins and three for revives, with the number written into the
	/// value, so adding a pack means adding a constant.
	/// </summary>
	public const string COINS_PACK_1 = "Coins pack 1";
	public const string COINS_PACK_2 = "Coins pack 2";
	public const string COINS_PACK_3 = "Coins pack 3";
	public const string COINS_PACK_4 = "Coins pack 4";
	public const string COINS_PACK_5 = "Coins pack 5";
	public const string REVIVES_PACK_1 = "Revives pack 1";
	public const string REVIVES_PACK_2 = "Revives pack 2";
	public const string REVIVES_PACK_3 = "Revives pack 3";
	public const string COMBINATION_PACK_STARTER = "Combination pack starter";
	public const string COMBINATION_PACK_STARTER_SHORT_DESCRIPTION = "Combination pack starter short description";
	public const string COMBINATION_PACK_STARTER_DESCRIPTION = "Combination pack starter description";
	/// <summary>
	/// OUTFITS is a picker entry; UNLOCK_FIRST is not.
	/// </summary>
	public const string OUTFITS = "Outfits";
	public const string UNLOCK_FIRST = "Unlock first";
	/// <summary>
	/// Character keys followed by their outfit keys: the first character has five outfits, two
	/// named and three numbered, and each of the three bosses has three numbered outfits.
	/// </summary>
	public const string MESSI = "Messi";
	public const string BOSS_1 = "Boss 1";
	public const string BOSS_2 = "Boss 2";
	public const string BOSS_3 = "Boss 3";
	public const string MESSI_OUTFIT_SCOOTER = "Messi Outfit Scooter";
	public const string MESSI_OUTFIT_MESSI = "Messi Outfit Messi";
	public const string MESSI_OUTFIT_3 = "Messi Outfit 3";
	public const string MESSI_OUTFIT_4 = "Messi Outfit 4";
	public const string MESSI_OUTFIT_5 = "Messi Outfit 5";
	public const string BOSS_1_OUTFIT_1 = "Boss 1 Outfit 1";
	public const string BOSS_1_OUTFIT_2 = "Boss 1 Outfit 2";
	public const string BOSS_1_OUTFIT_3 = "Boss 1 Outfit 3";
	public const string BOSS_2_OUTFIT_1 = "Boss 2 Outfit 1";
	public const string BOSS_2_OUTFIT_2 = "Boss 2 Outfit 2";
	public const string BOSS_2_OUTFIT_3 = "Boss 2 Outfit 3";
	public const string BOSS_3_OUTFIT_1 = "Boss 3 Outfit 1";
	public const string BOSS_3_OUTFIT_2 = "Boss 3 Outfit 2";
	public const string BOSS_3_OUTFIT_3 = "Boss 3 Outfit 3";
	/// <summary>
	/// Four scooter hero keys, lettered A to D in both name and value.
	/// </summary>
	public const string SCOOTER_HERO_A = "Scooter hero A";
	public const string SCOOTER_HERO_B = "Scooter hero B";
	public const string SCOOTER_HERO_C = "Scooter hero C";
	public const string SCOOTER_HERO_D = "Scooter hero D";
	/// <summary>
	/// POWERUP_DURATION_BONUS and NO_BONUS are a pair of bonus label keys.
	/// </summary>
	public const string POWERUP_DURATION_BONUS = "Powerup duration bonus";
	public const string NO_BONUS = "No bonus";
	public const string ME = "Me";
	/// <summary>
	/// The tutorial values capitalise every word, e.g. "Tutorial Double Tap", unlike most values
	/// above.
	/// </summary>
	public const string TUTORIAL_DOUBLETAP = "Tutorial Double Tap";
	public const string TUTORIAL_COMPLETED = "Tutorial Completed";
	public const string TUTORIAL_SWIPE = "Tutorial Swipe";

    /// <summary>
    /// Gameplay tip keys follow a separate TIP_PREFIX key; TIP_FINISH_MISSIONS_2 differs from
    /// TIP_FINISH_MISSIONS only by its trailing number.
    /// </summary>
    public const string TIP_PREFIX = "Tip prefix";
    public const string TIP_HURRY_DOWN = "Tip hurry down";
    public const string TIP_CANCEL_BOOST = "Tip cancel boost";
    public const string TIP_SHIELD = "Tip shield";
    public const string TIP_UPGRADES = "Tip upgrades";
    public const string TIP_SCORE_DOUBLER = "Tip score doubler";
    public const string TIP_COINS_BONUS = "Tip coins bonus";
    public const string TIP_FINISH_MISSIONS = "Tip finish missions";
    public const string TIP_FINISH_MISSIONS_2 = "Tip finish missions 2";
    
    /// <summary>
    /// TAP_TO_CONTINUE is a picker entry; none of the dialog keys below are.
    /// </summary>
    public const string TAP_TO_CONTINUE = "Tap to continue";
    /// <summary>
    /// Dialog lines are numbered keys with the number in both name and value, e.g.
    /// DIALOG_TUTORIAL_START_3 holds "Dialog tutorial start 3", so the eight start lines need eight
    /// constants, followed by two end lines.
    /// </summary>
    public const string DIALOG_TUTORIAL_START_1 = "Dialog tutorial start 1";
	public const string DIALOG_TUTORIAL_START_2 = "Dialog tutorial start 2";
	public const string DIALOG_TUTORIAL_START_3 = "Dialog tutorial start 3";
	public const string DIALOG_TUTORIAL_START_4 = "Dialog tutorial start 4";
	public const string DIALOG_TUTORIAL_START_5 = "Dialog tutorial start 5";
	public const string DIALOG_TUTORIAL_START_6 = "Dialog tutorial start 6";
	public const string DIALOG_TUTORIAL_START_7 = "Dialog tutorial start 7";
	public const string DIALOG_TUTORIAL_START_8 = "Dialog tutorial start 8";
	public const string DIALOG_TUTORIAL_END_1 = "Dialog tutorial end 1";
	public const string DIALOG_TUTORIAL_END_2 = "Dialog tutorial end 2";

	/// <summary>
	/// The boss dialog sets differ in shape: boss 1 has five battle lines and one defeat line but
	/// no encounter lines.
	/// </summary>
	public const string DIALOG_BOSS_1_BATTLE_1 = "Dialog boss 1 battle 1";
	public const string DIALOG_BOSS_1_BATTLE_2 = "Dialog boss 1 battle 2";
	public const string DIALOG_BOSS_1_BATTLE_3 = "Dialog boss 1 battle 3";
	public const string DIALOG_BOSS_1_BATTLE_4 = "Dialog boss 1 battle 4";
	public const string DIALOG_BOSS_1_BATTLE_5 = "Dialog boss 1 battle 5";
	public const string DIALOG_BOSS_1_DEFEAT_1 = "Dialog boss 1 defeat 1";

	/// <summary>
	/// Boss 2 has five encounter lines and four battle lines, and no defeat line.
	/// </summary>
	public const string DIALOG_BOSS_2_ENCOUNTER_1 = "Dialog boss 2 encounter 1";
	public const string DIALOG_BOSS_2_ENCOUNTER_2 = "Dialog boss 2 encounter 2";
	public const string DIALOG_BOSS_2_ENCOUNTER_3 = "Dialog boss 2 encounter 3";
	public const string DIALOG_BOSS_2_ENCOUNTER_4 = "Dialog boss 2 encounter 4";
	public const string DIALOG_BOSS_2_ENCOUNTER_5 = "Dialog boss 2 encounter 5";
	public const string DIALOG_BOSS_2_BATTLE_1 = "Dialog boss 2 battle 1";
	public const string DIALOG_BOSS_2_BATTLE_2 = "Dialog boss 2 battle 2";
	public const string DIALOG_BOSS_2_BATTLE_3 = "Dialog boss 2 battle 3";
	public const string DIALOG_BOSS_2_BATTLE_4 = "Dialog boss 2 battle 4";

	/// <summary>
	/// Boss 3 has the largest set: five encounter lines, ten battle lines and two defeat lines.
	/// </summary>
	public const string DIALOG_BOSS_3_ENCOUNTER_1 = "Dialog boss 3 encounter 1";
	public const string DIALOG_BOSS_3_ENCOUNTER_2 = "Dialog boss 3 encounter 2";
	public const string DIALOG_BOSS_3_ENCOUNTER_3 = "Dialog boss 3 encounter 3";
	public const string DIALOG_BOSS_3_ENCOUNTER_4 = "Dialog boss 3 encounter 4";
	public const string DIALOG_BOSS_3_ENCOUNTER_5 = "Dialog boss 3 encounter 5";
	public const string DIALOG_BOSS_3_BATTLE_1 = "Dialog boss 3 battle 1";
	public const string DIALOG_BOSS_3_BATTLE_2 = "Dialog boss 3 battle 2";
	public const string DIALOG_BOSS_3_BATTLE_3 = "Dialog boss 3 battle 3";
	public const string DIALOG_BOSS_3_BATTLE_4 = "Dialog boss 3 battle 4";
	public const string DIALOG_BOSS_3_BATTLE_5 = "Dialog boss 3 battle 5";
	public const string DIALOG_BOSS_3_BATTLE_6 = "Dialog boss 3 battle 6";
	public const string DIALOG_BOSS_3_BATTLE_7 = "Dialog boss 3 battle 7";
	public const string DIALOG_BOSS_3_BATTLE_8 = "Dialog boss 3 battle 8";
	public const string DIALOG_BOSS_3_BATTLE_9 = "Dialog boss 3 battle 9";
	public const string DIALOG_BOSS_3_BATTLE_10 = "Dialog boss 3 battle 10";
	public const string DIALOG_BOSS_3_DEFEAT_1 = "Dialog boss 3 defeat 1";
	public const string DIALOG_BOSS_3_DEFEAT_2 = "Dialog boss 3 defeat 2";

	/// <summary>
	/// Fifty-nine keys taken from the constants above, mostly in declaration order, though RESULTS,
	/// TAP_TO_PLAY and TAP come before CHALLENGES although they are declared after it. No popup,
	/// mission target, dialog or description key is included. It is built once during static
	/// initialization, and as a public static array both the field and its elements can be
	/// reassigned by any caller; code that relies on a position in it depends on this exact order.
	/// </summary>
	public static string[] pickerOptions = { YES, NO, START, RESTART, RESUME, PLAY, MAIN_MENU, NEXT, BUY, RESULTS, TAP_TO_PLAY, TAP, CHALLENGES, MISSIONS, WEEKLY_CHALLENGE, PLAYER, CHARACTERS, SPACE_SCOOTERS, SHOP, IAP_SHOP, RESTORE_PURCHASES, LEADERBOARD, FRIENDS, SETTINGS, FREE, COMPLETED, HIGHSCORES, FACEBOOK_LOGIN, FACEBOOK_PERMISSIONS, INVITE_FRIENDS, SINGLE_USE, UPGRADES, SKIP_MISSIONS, COINS, REVIVES, GOODS, SPACE_SCOOTER, LANGUAGE_SELECT, SOUND_EFFECTS, MUSIC, ACHIEVEMENTS, INFORMATION, LOGOUT, RESET_TUTORIAL, NOTIFICATIONS, PLAY_FOR_PRIZES, REGULAR_PLAY, CONTESTS, CONTEST_RESULTS, CONTEST_INFORMATION, PRIVACY_POLICY, SUPPORT, CREDITS, CONTEST_RULES, OUTFITS, TAP_TO_CONTINUE, SEX, AGE, I_AGREE_TEXT };
}
