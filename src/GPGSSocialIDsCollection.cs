/*
 * Maps the same twelve SocialIDs keys as the other collections to this collection's own strings.
 * The dictionary is rebuilt on each FillDictionary call.
 */
using UnityEngine;
using System.Collections.Generic;

public class GPGSSocialIDsCollection : SocialIDsCollection
{
	public override void FillDictionary()
	{
		_externalIDsDictionary = new Dictionary<string, string>();
		
		// This package value matches the one in the GC collection; only the leaderboard and
		// achievement values differ between the two.
		_externalIDsDictionary.Add(SocialIDs.PACKAGE_NAME, "nl.garlatro.mssg");

		_externalIDsDictionary.Add(SocialIDs.LEADERBOARD_SCORE, "YOUR_GPGS_LEADERBOARD_SCORE_ID");
		
		//achievements
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_SPACE_MULTI_RUN_1, "YOUR_GPGS_ACHIEVEMENT_SPACE_MULTI_RUN_1_ID");
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_VISIT_PLANET_WITH_ID_1, "YOUR_GPGS_ACHIEVEMENT_VISIT_PLANET_WITH_ID_1_ID");
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_GAME_OVER_BY_MISSILE_1, "YOUR_GPGS_ACHIEVEMENT_GAME_OVER_BY_MISSILE_1_ID");
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_BUY_OUTFIT_1, "YOUR_GPGS_ACHIEVEMENT_BUY_OUTFIT_1_ID");
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_BUY_SCOOTER_1, "YOUR_GPGS_ACHIEVEMENT_BUY_SCOOTER_1_ID");
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_MAX_OUT_POWERUPS_1, "YOUR_GPGS_ACHIEVEMENT_MAX_OUT_POWERUPS_1_ID");
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_MAX_OUT_POWERUPS_2, "YOUR_GPGS_ACHIEVEMENT_MAX_OUT_POWERUPS_2_ID");
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_OWN_COINS_1, "YOUR_GPGS_ACHIEVEMENT_OWN_COINS_1_ID");
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_POINTS_MULTI_RUN_1, "YOUR_GPGS_ACHIEVEMENT_POINTS_MULTI_RUN_1_ID");
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_COMPLETE_ALL_MISSIONS_1, "YOUR_GPGS_ACHIEVEMENT_COMPLETE_ALL_MISSIONS_1_ID");
	}
}
