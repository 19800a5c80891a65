/*
 * Maps each SocialIDs key to a fixed platform string. FillDictionary builds a fresh dictionary
 * every call, so a repeat call starts empty instead of throwing on duplicate keys.
 */
using UnityEngine;
using System.Collections.Generic;

public class GCSocialIDsCollection : SocialIDsCollection
{
	public override void FillDictionary()
	{
		_externalIDsDictionary = new Dictionary<string, string>();
		
		// This is the same package value that the GPGS collection uses.
		_externalIDsDictionary.Add(SocialIDs.PACKAGE_NAME, "nl.garlatro.mssg");

		_externalIDsDictionary.Add(SocialIDs.LEADERBOARD_SCORE, "mssg_leaderboard_score");
		
		//achievements
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_SPACE_MULTI_RUN_1, "mssg_achievement_space_multi_run_1");
		// Each value is its key lower-cased with an "mssg_" prefix. For example,
		// ACHIEVEMENT_OWN_COINS_1 becomes mssg_achievement_own_coins_1. Keep that pattern when
		// adding entries, and add the key to SocialIDs first.
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_VISIT_PLANET_WITH_ID_1, "mssg_achievement_visit_planet_with_id_1");
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_GAME_OVER_BY_MISSILE_1, "mssg_achievement_game_over_by_missile_1");
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_BUY_OUTFIT_1, "mssg_achievement_buy_outfit_1");
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_BUY_SCOOTER_1, "mssg_achievement_buy_scooter_1");
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_MAX_OUT_POWERUPS_1, "mssg_achievement_max_out_powerups_1");
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_MAX_OUT_POWERUPS_2, "mssg_achievement_max_out_powerups_2");
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_OWN_COINS_1, "mssg_achievement_own_coins_1");
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_POINTS_MULTI_RUN_1, "mssg_achievement_points_multi_run_1");
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_COMPLETE_ALL_MISSIONS_1, "mssg_achievement_complete_all_missions_1");
	}
}
