/// <summary>
/// String constants, each equal to its own name, that identify missions. The names follow a pattern
/// of subject prefix, then an optional SINGLE_RUN or MULTI_RUN part, then a tier number. Because
/// they are const, callers read them without an instance, even though the class derives from
/// MonoBehaviour.
/// </summary>
public class MissionIDs : UnityEngine.MonoBehaviour
{
	public const string COMPLETE_RUNS_1 = "COMPLETE_RUNS_1";

	/// <summary>
	/// Coin groups: single-run tiers 1 to 4 come first, then multi-run tiers 1 to 3.
	/// </summary>
	public const string COINS_SINGLE_RUN_1 = "COINS_SINGLE_RUN_1";

	public const string COINS_SINGLE_RUN_2 = "COINS_SINGLE_RUN_2";

	public const string COINS_SINGLE_RUN_3 = "COINS_SINGLE_RUN_3";

	public const string COINS_SINGLE_RUN_4 = "COINS_SINGLE_RUN_4";

	public const string COINS_MULTI_RUN_1 = "COINS_MULTI_RUN_1";

	public const string COINS_MULTI_RUN_2 = "COINS_MULTI_RUN_2";

	public const string COINS_MULTI_RUN_3 = "COINS_MULTI_RUN_3";

	/// <summary>
	/// The points groups use the same layout as the coin groups, followed by a NO_COINS single-run
	/// group with three tiers.
	/// </summary>
	public const string POINTS_SINGLE_RUN_1 = "POINTS_SINGLE_RUN_1";

	public const string POINTS_SINGLE_RUN_2 = "POINTS_SINGLE_RUN_2";

	public const string POINTS_SINGLE_RUN_3 = "POINTS_SINGLE_RUN_3";

	public const string POINTS_SINGLE_RUN_4 = "POINTS_SINGLE_RUN_4";

	public const string POINTS_MULTI_RUN_1 = "POINTS_MULTI_RUN_1";

	public const string POINTS_MULTI_RUN_2 = "POINTS_MULTI_RUN_2";

	public const string POINTS_MULTI_RUN_3 = "POINTS_MULTI_RUN_3";

	public const string POINTS_SINGLE_RUN_NO_COINS_1 = "POINTS_SINGLE_RUN_NO_COINS_1";

	public const string POINTS_SINGLE_RUN_NO_COINS_2 = "POINTS_SINGLE_RUN_NO_COINS_2";

	public const string POINTS_SINGLE_RUN_NO_COINS_3 = "POINTS_SINGLE_RUN_NO_COINS_3";

	/// <summary>
	/// The groups from jumps through revives each have one or two tiers for each run type.
	/// </summary>
	public const string JUMP_SINGLE_RUN_1 = "JUMP_SINGLE_RUN_1";

	public const string JUMP_SINGLE_RUN_2 = "JUMP_SINGLE_RUN_2";

	public const string JUMP_MULTI_RUN_1 = "JUMP_MULTI_RUN_1";

	public const string DUCK_SINGLE_RUN_1 = "DUCK_SINGLE_RUN_1";

	public const string DUCK_SINGLE_RUN_2 = "DUCK_SINGLE_RUN_2";

	public const string DUCK_MULTI_RUN_1 = "DUCK_MULTI_RUN_1";

	public const string SHIELDS_SINGLE_RUN_1 = "SHIELDS_SINGLE_RUN_1";

	public const string SHIELDS_SINGLE_RUN_2 = "SHIELDS_SINGLE_RUN_2";

	public const string SHIELDS_MULTI_RUN_1 = "SHIELDS_MULTI_RUN_1";

	public const string COIN_MAGNETS_SINGLE_RUN_1 = "COIN_MAGNETS_SINGLE_RUN_1";

	public const string COIN_MAGNETS_SINGLE_RUN_2 = "COIN_MAGNETS_SINGLE_RUN_2";

	public const string COIN_MAGNETS_MULTI_RUN_1 = "COIN_MAGNETS_MULTI_RUN_1";

	public const string SCORE_DOUBLERS_SINGLE_RUN_1 = "SCORE_DOUBLERS_SINGLE_RUN_1";

	public const string SCORE_DOUBLERS_SINGLE_RUN_2 = "SCORE_DOUBLERS_SINGLE_RUN_2";

	public const string SCORE_DOUBLERS_MULTI_RUN_1 = "SCORE_DOUBLERS_MULTI_RUN_1";

	public const string HIGH_JUMPS_SINGLE_RUN_1 = "HIGH_JUMPS_SINGLE_RUN_1";

	public const string HIGH_JUMPS_MULTI_RUN_1 = "HIGH_JUMPS_MULTI_RUN_1";

	public const string HIGH_JUMPS_MULTI_RUN_2 = "HIGH_JUMPS_MULTI_RUN_2";

	public const string BOOSTS_SINGLE_RUN_1 = "BOOSTS_SINGLE_RUN_1";

	public const string BOOSTS_MULTI_RUN_1 = "BOOSTS_MULTI_RUN_1";

	public const string BOOSTS_MULTI_RUN_2 = "BOOSTS_MULTI_RUN_2";

	public const string REVIVES_SINGLE_RUN_1 = "REVIVES_SINGLE_RUN_1";

	public const string REVIVES_MULTI_RUN_1 = "REVIVES_MULTI_RUN_1";

	public const string REVIVES_MULTI_RUN_2 = "REVIVES_MULTI_RUN_2";

	/// <summary>
	/// The USE_ groups have only multi-run tiers, except revives, which also has a single-run tier.
	/// </summary>
	public const string USE_REVIVE_SINGLE_RUN_1 = "USE_REVIVE_SINGLE_RUN_1";

	public const string USE_REVIVE_MULTI_RUN_1 = "USE_REVIVE_MULTI_RUN_1";

	public const string USE_HEADSTARTS_MULTI_RUN_1 = "USE_HEADSTARTS_MULTI_RUN_1";

	public const string USE_HEADSTARTS_MULTI_RUN_2 = "USE_HEADSTARTS_MULTI_RUN_2";

	public const string USE_SCORE_TRIPLERS_MULTI_RUN_1 = "USE_SCORE_TRIPLERS_MULTI_RUN_1";

	public const string USE_SCORE_TRIPLERS_MULTI_RUN_2 = "USE_SCORE_TRIPLERS_MULTI_RUN_2";

	/// <summary>
	/// This group has no run part in its name, as do VISIT_PLANETS, TRAVEL_SPACE_NO_COINS and
	/// SPEND_COINS below.
	/// </summary>
	public const string BUY_SURPRISE_CRATES_1 = "BUY_SURPRISE_CRATES_1";

	public const string BUY_SURPRISE_CRATES_2 = "BUY_SURPRISE_CRATES_2";

	public const string COINS_IN_SPACE_SINGLE_RUN_1 = "COINS_IN_SPACE_SINGLE_RUN_1";

	public const string COINS_IN_SPACE_SINGLE_RUN_2 = "COINS_IN_SPACE_SINGLE_RUN_2";

	public const string COINS_IN_SPACE_MULTI_RUN_1 = "COINS_IN_SPACE_MULTI_RUN_1";

	public const string COINS_WITH_MAGNET_SINGLE_RUN_1 = "COINS_WITH_MAGNET_SINGLE_RUN_1";

	public const string COINS_WITH_MAGNET_SINGLE_RUN_2 = "COINS_WITH_MAGNET_SINGLE_RUN_2";

	public const string COINS_WITH_MAGNET_MULTI_RUN_1 = "COINS_WITH_MAGNET_MULTI_RUN_1";

	public const string VISIT_PLANETS_1 = "VISIT_PLANETS_1";

	public const string TRAVEL_SPACE_NO_COINS_1 = "TRAVEL_SPACE_NO_COINS_1";

	/// <summary>
	/// Boss IDs carry two numbers: the boss, then the tier. Bosses 1 and 2 have only multi-run
	/// tiers, while boss 3 also has a single-run tier.
	/// </summary>
	public const string DEFEAT_BOSS_1_MULTI_RUN_1 = "DEFEAT_BOSS_1_MULTI_RUN_1";

	public const string DEFEAT_BOSS_1_MULTI_RUN_2 = "DEFEAT_BOSS_1_MULTI_RUN_2";

	public const string DEFEAT_BOSS_2_MULTI_RUN_1 = "DEFEAT_BOSS_2_MULTI_RUN_1";

	public const string DEFEAT_BOSS_2_MULTI_RUN_2 = "DEFEAT_BOSS_2_MULTI_RUN_2";

	public const string DEFEAT_BOSS_3_SINGLE_RUN_1 = "DEFEAT_BOSS_3_SINGLE_RUN_1";

	public const string DEFEAT_BOSS_3_MULTI_RUN_1 = "DEFEAT_BOSS_3_MULTI_RUN_1";

	public const string SPEND_COINS_1 = "SPEND_COINS_1";

	/// <summary>
	/// Values must stay distinct, or two missions would be indistinguishable wherever these strings
	/// are compared.
	/// </summary>
	public const string SPEND_COINS_2 = "SPEND_COINS_2";
}
