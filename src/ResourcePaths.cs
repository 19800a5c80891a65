/// <summary>
/// A central table of asset path strings. PlayModes holds two mode names. ResourcePaths holds a
/// dictionary from store item ID to shop icon path, plus constants for prefabs, shop and
/// leaderboard views, icons, character outfits and textures. The store pack classes index
/// ICON_LOCATIONS with their item's ItemId in their constructors, so every store item wrapped that
/// way needs an entry here. All paths are slash-separated and carry no file extension.
/// </summary>
public class PlayModes
{
	/// <summary>
	/// Unlike the other constants here, these values differ from their constant names in casing and
	/// underscores.
	/// </summary>
	public const string PLAY_FOR_PRIZES = "PlayForPrizes";

	public const string REGULAR_PLAY = "RegularPlay";
}

public class ResourcePaths
{
	/// <summary>
	/// Keys are store item IDs. CoinsPack, RevivesPack, CombinationPack and GoodsPack read their
	/// icon from this table, and an ID missing from it makes their constructors throw
	/// KeyNotFoundException. The field is static and not readonly, so both the reference and its
	/// entries can change at run time.
	/// </summary>
	public static System.Collections.Generic.Dictionary<string, string> ICON_LOCATIONS = new System.Collections.Generic.Dictionary<string, string>
	{
		{ "coin_pack_1", "UI/IconsUI/Shop/IconCoinsPack1" },
		{ "coin_pack_2", "UI/IconsUI/Shop/IconCoinsPack2" },
		{ "coin_pack_3", "UI/IconsUI/Shop/IconCoinsPack3" },
		{ "coin_pack_4", "UI/IconsUI/Shop/IconCoinsPack4" },
		{ "coin_pack_5", "UI/IconsUI/Shop/IconCoinsPack5" },
		{ "revive_pack_1", "UI/IconsUI/Shop/IconRevivesPack1" },
		{ "revive_pack_2", "UI/IconsUI/Shop/IconRevivesPack2" },
		{ "revive_pack_3", "UI/IconsUI/Shop/IconRevivesPack3" },
		{ "coin_doubler", "UI/IconsUI/Shop/IconCoinDoubler" },
		{ "combination_pack_starter", "UI/IconsUI/Shop/IconCombinationPack" }
	};

	/// <summary>
	/// Prefab paths all begin with "Prefabs/", and pickups sit under "Prefabs/Pickups/". The space
	/// coin lives one folder deeper.
	/// </summary>
	public const string SHOOTING_BALL = "Prefabs/ShootingBall";

	public const string FIRE_BALL = "Prefabs/FireBall";

	public const string MISSILE = "Prefabs/Missile";

	public const string COIN = "Prefabs/Pickups/Coin";

	public const string SPACE_COIN = "Prefabs/Pickups/Space/SpaceCoin";

	public const string COIN_STACK = "Prefabs/Pickups/Coinstack";

	public const string GLOW = "Prefabs/Pickups/Glow";

	/// <summary>
	/// Here the constant name and the asset name differ ("Booster"), as they also do for
	/// SCORE_DOUBLER, BOOST and WEEKLY_CHALLENGE_PICKUP, so search by value when tracing an asset.
	/// </summary>
	public const string HIGH_JUMP = "Prefabs/Pickups/Booster";

	public const string SCORE_DOUBLER = "Prefabs/Pickups/DoubleScore";

	public const string MAGNET = "Prefabs/Pickups/Magnet";

	public const string BOOST = "Prefabs/Pickups/Raket";

	public const string REVIVE = "Prefabs/Pickups/Revive";

	public const string SHIELD = "Prefabs/Pickups/Shield";

	public const string SURPRISE_CRATE = "Prefabs/Pickups/SurpriseCrate";

	public const string WEEKLY_CHALLENGE_PICKUP = "Prefabs/Pickups/TrofeeScooter";

	public const string LETTER_LOGO = "Prefabs/Letters/letter_portal";

	public const string LETTER = "Prefabs/Letters/letter";

	/// <summary>
	/// Unlike the other paths, this one ends in a slash, so it is a prefix rather than a complete
	/// path; appending a name yields a path in the same form.
	/// </summary>
	public const string BLOCK_VARIANTS_PATH_BASE = "BlockVariants/";

	/// <summary>
	/// These view names line up with the Buyable subclasses. SurpriseCrate has no view of its own
	/// here, since it derives from Consumable.
	/// </summary>
	public const string CONSUMABLE_SHOP_ITEM = "UI/Views/Shop/ConsumableShopItem";

	public const string UPGRADABLE_SHOP_ITEM = "UI/Views/Shop/UpgradableShopItem";

	public const string SKIP_MISSION_SHOP_ITEM = "UI/Views/Shop/SkipMissionShopItem";

	public const string COMBINATION_PACK_SHOP_ITEM = "UI/Views/Shop/CombinationPackShopItem";

	public const string COINS_PACK_SHOP_ITEM = "UI/Views/Shop/CoinsPackShopItem";

	public const string REVIVES_PACK_SHOP_ITEM = "UI/Views/Shop/RevivesPackShopItem";

	public const string GOODS_PACK_SHOP_ITEM = "UI/Views/Shop/GoodsShopItem";

	public const string SCORE_ITEM = "UI/Views/Leaderboards/ScoreItem";

	public const string ICON_SHIELD = "UI/IconsUI/Shop/IconShield";

	public const string ICON_HEADSTART = "UI/IconsUI/Shop/IconHeadstart";

	public const string ICON_SCORE_TRIPLER = "UI/IconsUI/Shop/IconScoreTripler";

	public const string ICON_COIN_MAGNET = "UI/IconsUI/Shop/IconCoinMagnet";

	public const string ICON_SCORE_DOUBLER = "UI/IconsUI/Shop/IconScoreDoubler";

	public const string ICON_BOOST = "UI/IconsUI/Shop/IconBoost";

	public const string ICON_SURPRISE_CRATE = "UI/IconsUI/Shop/IconSurpriseCrate";

	public const string ICON_SKIP_MISSION = "UI/IconsUI/Shop/IconSkipMission";

	/// <summary>
	/// These icon strings repeat the values in ICON_LOCATIONS, so changing an icon path means
	/// changing both places.
	/// </summary>
	public const string ICON_COINS_PACK_1 = "UI/IconsUI/Shop/IconCoinsPack1";

	public const string ICON_COINS_PACK_2 = "UI/IconsUI/Shop/IconCoinsPack2";

	public const string ICON_COINS_PACK_3 = "UI/IconsUI/Shop/IconCoinsPack3";

	public const string ICON_COINS_PACK_4 = "UI/IconsUI/Shop/IconCoinsPack4";

	public const string ICON_COINS_PACK_5 = "UI/IconsUI/Shop/IconCoinsPack5";

	public const string ICON_REVIVES_PACK_1 = "UI/IconsUI/Shop/IconRevivesPack1";

	public const string ICON_REVIVES_PACK_2 = "UI/IconsUI/Shop/IconRevivesPack2";

	public const string ICON_REVIVES_PACK_3 = "UI/IconsUI/Shop/IconRevivesPack3";

	public const string ICON_COIN_DOUBLER = "UI/IconsUI/Shop/IconCoinDoubler";

	public const string ICON_COMBINATION_PACK = "UI/IconsUI/Shop/IconCombinationPack";

	public const string OUTFIT_BUTTON = "UI/Views/Player/OutfitButton";

	public const string CONTEST_PRIZE_ITEM = "UI/Views/Contest/ContestPrizeItem";

	public const string CONTEST_RESULT_ITEM = "UI/Views/Contest/ContestResultItem";

	/// <summary>
	/// Character outfit prefabs: five for the player character, followed by three for each of three
	/// bosses.
	/// </summary>
	public const string JALBETIA_OUTFIT_SCOOTER = "Prefabs/Characters/JalbetiaOutfitScooter";

	public const string JALBETIA_OUTFIT_JALBETIA = "Prefabs/Characters/JalbetiaOutfitJalbetia";

	public const string JALBETIA_OUTFIT_3 = "Prefabs/Characters/JalbetiaOutfit3";

	public const string JALBETIA_OUTFIT_4 = "Prefabs/Characters/JalbetiaOutfit4";

	public const string JALBETIA_OUTFIT_5 = "Prefabs/Characters/JalbetiaOutfit5";

	public const string BOSS_1_OUTFIT_1 = "Prefabs/Characters/Boss1Outfit1";

	public const string BOSS_1_OUTFIT_2 = "Prefabs/Characters/Boss1Outfit2";

	public const string BOSS_1_OUTFIT_3 = "Prefabs/Characters/Boss1Outfit3";

	public const string BOSS_2_OUTFIT_1 = "Prefabs/Characters/Boss2Outfit1";

	public const string BOSS_2_OUTFIT_2 = "Prefabs/Characters/Boss2Outfit2";

	public const string BOSS_2_OUTFIT_3 = "Prefabs/Characters/Boss2Outfit3";

	public const string BOSS_3_OUTFIT_1 = "Prefabs/Characters/Boss3Outfit1";

	public const string BOSS_3_OUTFIT_2 = "Prefabs/Characters/Boss3Outfit2";

	public const string BOSS_3_OUTFIT_3 = "Prefabs/Characters/Boss3Outfit3";

	/// <summary>
	/// Texture paths: the hero set runs from a to e and the boss set from a to c.
	/// </summary>
	public const string SCOOTER_HERO_A = "Textures/SpaceScooter/c_step_hero_a_001";

	public const string SCOOTER_HERO_B = "Textures/SpaceScooter/c_step_hero_b_001";

	public const string SCOOTER_HERO_C = "Textures/SpaceScooter/c_step_hero_c_001";

	public const string SCOOTER_HERO_D = "Textures/SpaceScooter/c_step_hero_d_001";

	public const string SCOOTER_HERO_E = "Textures/SpaceScooter/c_step_hero_e_001";

	public const string SCOOTER_BOSS_A = "Textures/SpaceScooter/c_step_boss_a_001";

	public const string SCOOTER_BOSS_B = "Textures/SpaceScooter/c_step_boss_b_001";

	public const string SCOOTER_BOSS_C = "Textures/SpaceScooter/c_step_boss_c_001";

	public const string JALBETIA_HAPPY_SMALL = "Textures/jalbetia_happy_small";
}
