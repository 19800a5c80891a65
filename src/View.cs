/*
 * Base class for screens. It holds the view name constants, runs _Init once on the first Show, and
 * Hide deactivates the GameObject. A subclass overriding _Init must call base._Init, or the flag
 * stays false and _Init repeats on every Show.
 */
using UnityEngine;

public class View : MonoBehaviour
{
	/// <summary>
	/// These names are passed to ShowView, and ViewsContainer registers views under their
	/// GameObject names, so each GameObject must be named exactly like its constant.
	/// </summary>
	public const string MAIN_MENU_VIEW = "MainMenuView";
	public const string IN_GAME_VIEW = "InGameView";
	public const string PAUSE_VIEW = "PauseView";
	public const string END_GAME_MISSIONS_VIEW = "EndGameMissionsView";
	public const string END_GAME_SCORE_VIEW = "EndGameScoreView";
	public const string MISSIONS_VIEW = "MissionsView";
    public const string WEEKLY_CHALLENGE_VIEW = "WeeklyChallengeView";
    public const string FRIENDS_SCORES_VIEW = "FriendsScoresView";
	public const string LEADERBOARD_VIEW = "LeaderboardView";
	public const string SETTINGS_VIEW = "SettingsView";
	public const string LANGUAGE_SELECT_VIEW = "LanguageSelectView";
	public const string INFORMATION_VIEW = "InformationView";
    public const string CONTEST_INFORMATION_VIEW = "ContestInformationView";
	public const string CHARACTER_SELECT_VIEW = "CharacterSelectView";
    public const string SCOOTER_SELECT_VIEW = "ScooterSelectView";
	public const string GOLD_SHOP_VIEW = "GoldShopView";
	public const string IAP_SHOP_VIEW = "IAPShopView";
    public const string CONTEST_VIEW = "ContestView";
    public const string LEVEL_SELECT_VIEW = "LevelSelectView";
	
	protected bool _initialized;
	
	protected virtual void _Init()
	{
		_initialized = true;
	}
	
	public virtual void Show()
	{
		if(!_initialized)
		{
			_Init();
		}
	}
	
	public virtual void Hide()
	{
		gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Does nothing by default. IAPShopView, for example, overrides it to return to the main menu.
	/// </summary>
	public virtual void GoBack()
	{
	}
}
