using System.Collections;
using UnityEngine;
using PlayFab.Json;
using InfiniteRunner.Game;

/// <summary>
/// The game's start. Its Awake initialises the managers and fills them through the Init commands,
/// in the order their users need; the scene runs it after GameManager's and DataManager's Awakes
/// and before every other game component's. Loading calls LateStart once the logos have played,
/// which signs in to the social platform, fetches the game data from the content server and then
/// shows the main menu.
/// </summary>
public class GeneralManager : Singleton<GeneralManager>
{
	private void Awake()
	{
		// The texts come first: DialogPanel's Awake registers the dialogs through them.
		InitLanguagesCommand.Execute();
		Singleton<LanguageManager>.Instance.SetStartLanguage();

		Singleton<AnalyticsManager>.Instance.Init();
		Singleton<SocialManager>.Instance.Init();
		// PlayFabServerManager listens to FacebookManager's start, and logs in by itself in its
		// Start.
		Singleton<FacebookManager>.Instance.Init();
		Singleton<PlayFabServerManager>.Instance.Init();

		// Before PoolingCacheStart's Start registers its pools.
		Singleton<ResourcesManager>.Instance.Init();
		InitResourcePoolsCommand.Execute();

		Singleton<PowerupsManager>.Instance.Init();
		InitPowerupsCommand.Execute();

		// Before the first level is generated, which reads the selected outfit.
		Singleton<CharacterManager>.Instance.Init();
		InitCharactersCommand.Execute();

		Singleton<ShopManager>.Instance.Init();
		InitShopCommand.Execute();

		// Before DataManager's Start reads allMissionsCompleted.
		Singleton<MissionsManager>.Instance.Init();
		InitMissionsCommand.Execute();

		// The achievements are activated in Start, once every object their targets listen to
		// has run its Awake.
		Singleton<AchievementsManager>.Instance.Init();
		InitAchievementsCommand.Execute();

		Singleton<SurpriseCrateManager>.Instance.Init();
		InitSurpriseCrateRewards.Execute();

		Singleton<ContestsManager>.Instance.Init();
		Singleton<InfiniteObjectManager>.Instance.Init();
		Singleton<PopupsManager>.Instance.Init();
	}

	/// <summary>
	/// Runs before every other Start of the scene and after all Awakes, so the player, the
	/// managers and the game's events exist for the achievements' targets (missions are activated
	/// alike in MissionsManager's Start).
	/// </summary>
	private void Start()
	{
		Singleton<AchievementsManager>.Instance.ActivateAchievements();
	}

	/// <summary>
	/// Called by Loading when the game scene is up: registers the views, spawns the selected
	/// character, signs in to the social platform (which sends a high score still unsent), and
	/// fetches the game data before the main menu shows.
	/// </summary>
	public void LateStart()
	{
		FindObjectOfType<ViewsContainer>().RegisterViews();
		// The first spawn also initialises the PlayerController, which every run needs.
		Singleton<CharacterManager>.Instance.SpawnCharacterModel();
		Singleton<SocialManager>.Instance.AttemptLogin();

		LateGameStarted = true;

		StartCoroutine(_FetchGameData());
	}

	/// <summary>
	/// Reads the game data, a JSON object with GameData's properties, e.g.
	/// {"MinimumGameVersion": 110, "FeedVersion": 3, "MaxSurpriseCrateAds": 5}. Without an answer
	/// gameData stays null. Then the main menu shows, its reward buttons and news feed reading the
	/// data. When this build is older than MinimumGameVersion the update popup opens and stays,
	/// in place of the feed.
	/// </summary>
	private IEnumerator _FetchGameData()
	{
		WWW gameDataWWW = new WWW(DataManager.SERVER_HOST + DataManager.SERVER_GAME_DATA);
		yield return gameDataWWW;

		if (string.IsNullOrEmpty(gameDataWWW.error))
		{
			gameData = JsonConvert.DeserializeObject<GameData>(gameDataWWW.text);
		}

		Singleton<ViewsManager>.Instance.ShowView(View.MAIN_MENU_VIEW);

		if (gameData != null && _GetGameVersion() < gameData.MinimumGameVersion)
		{
			Singleton<FeedManager>.Instance.CancelFeed();
			_ShowUpdatePopup();
		}
	}

	/// <summary>
	/// The build number compared with MinimumGameVersion, by the rule the store assets use for
	/// their version (IAPAssets.GetVersion): Application.version without its dots, padded on the
	/// right to three digits. "1.2.3" gives 123, "1.2" gives 120 and "1.0" gives 100.
	/// </summary>
	private int _GetGameVersion()
	{
		return int.Parse(Application.version.Replace(".", string.Empty).PadRight(3, '0'));
	}

	private void _ShowUpdatePopup()
	{
		LanguageManager languageManager = Singleton<LanguageManager>.Instance;
		string title = languageManager.GetLanguageText("Update available popup title");
		string message = languageManager.GetLanguageText(Application.platform == RuntimePlatform.IPhonePlayer ? "Update available iOS popup message" : "Update available Android popup message");
		string closeButtonText = languageManager.GetLanguageText("Update available popup close").ToUpper();

		UpdatePopup updatePopup = Singleton<PopupsManager>.Instance.GetPopupInstance("UpdatePopup") as UpdatePopup;
		updatePopup.SetUpdatePopupContent(title, message, closeButtonText);
		updatePopup.Open(false);
	}

	/// <summary>
	/// True from the end of LateStart on.
	/// </summary>
	public bool LateGameStarted
	{
		get;
		private set;
	}

	/// <summary>
	/// The game data from the content server; null until it arrives, and when it cannot be read.
	/// </summary>
	public GameData gameData
	{
		get;
		private set;
	}
}
