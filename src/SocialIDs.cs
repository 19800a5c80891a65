/// <summary>
/// Declares twelve string constants whose values equal their names. They are the keys that the
/// Editor, GC and GPGS collections map to their own ID strings, and a key missing from a
/// collection's FillDictionary has no entry in that collection.
/// </summary>
public class SocialIDs
{
	public const string PACKAGE_NAME = "PACKAGE_NAME";
	public const string LEADERBOARD_SCORE = "LEADERBOARD_SCORE";
	public const string ACHIEVEMENT_SPACE_MULTI_RUN_1 = "ACHIEVEMENT_SPACE_MULTI_RUN_1";
	public const string ACHIEVEMENT_VISIT_PLANET_WITH_ID_1 = "ACHIEVEMENT_VISIT_PLANET_WITH_ID_1";
	public const string ACHIEVEMENT_GAME_OVER_BY_MISSILE_1 = "ACHIEVEMENT_GAME_OVER_BY_MISSILE_1";
	public const string ACHIEVEMENT_BUY_OUTFIT_1 = "ACHIEVEMENT_BUY_OUTFIT_1";
	public const string ACHIEVEMENT_BUY_SCOOTER_1 = "ACHIEVEMENT_BUY_SCOOTER_1";
	public const string ACHIEVEMENT_MAX_OUT_POWERUPS_1 = "ACHIEVEMENT_MAX_OUT_POWERUPS_1";
	public const string ACHIEVEMENT_MAX_OUT_POWERUPS_2 = "ACHIEVEMENT_MAX_OUT_POWERUPS_2";
	public const string ACHIEVEMENT_OWN_COINS_1 = "ACHIEVEMENT_OWN_COINS_1";
	public const string ACHIEVEMENT_POINTS_MULTI_RUN_1 = "ACHIEVEMENT_POINTS_MULTI_RUN_1";
	public const string ACHIEVEMENT_COMPLETE_ALL_MISSIONS_1 = "ACHIEVEMENT_COMPLETE_ALL_MISSIONS_1";
}
