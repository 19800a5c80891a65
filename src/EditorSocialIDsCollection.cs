/*
 * Maps every SocialIDs constant to itself, so a lookup returns the logical key name rather than a
 * separate platform ID. FillDictionary builds a new dictionary on each call, so calling it again
 * does not collide with earlier entries.
 */
using UnityEngine;
using System.Collections.Generic;

public class EditorSocialIDsCollection : SocialIDsCollection
{	
	/// <summary>
	/// This replaces the dictionary instead of clearing it, so code still holding the old instance
	/// keeps seeing the old contents.
	/// </summary>
	public override void FillDictionary()
	{
		_externalIDsDictionary = new Dictionary<string, string>();
		
		// Dictionary.Add throws ArgumentException on a duplicate key, so each constant can be
		// listed only once per call.
		_externalIDsDictionary.Add(SocialIDs.PACKAGE_NAME, SocialIDs.PACKAGE_NAME);

		_externalIDsDictionary.Add(SocialIDs.LEADERBOARD_SCORE, SocialIDs.LEADERBOARD_SCORE);
		
		// These ten achievements, plus the package and leaderboard entries, cover all twelve
		// SocialIDs constants.
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_SPACE_MULTI_RUN_1, SocialIDs.ACHIEVEMENT_SPACE_MULTI_RUN_1);
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_VISIT_PLANET_WITH_ID_1, SocialIDs.ACHIEVEMENT_VISIT_PLANET_WITH_ID_1);
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_GAME_OVER_BY_MISSILE_1, SocialIDs.ACHIEVEMENT_GAME_OVER_BY_MISSILE_1);
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_BUY_OUTFIT_1, SocialIDs.ACHIEVEMENT_BUY_OUTFIT_1);
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_BUY_SCOOTER_1, SocialIDs.ACHIEVEMENT_BUY_SCOOTER_1);
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_MAX_OUT_POWERUPS_1, SocialIDs.ACHIEVEMENT_MAX_OUT_POWERUPS_1);
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_MAX_OUT_POWERUPS_2, SocialIDs.ACHIEVEMENT_MAX_OUT_POWERUPS_2);
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_OWN_COINS_1, SocialIDs.ACHIEVEMENT_OWN_COINS_1);
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_POINTS_MULTI_RUN_1, SocialIDs.ACHIEVEMENT_POINTS_MULTI_RUN_1);
		_externalIDsDictionary.Add(SocialIDs.ACHIEVEMENT_COMPLETE_ALL_MISSIONS_1, SocialIDs.ACHIEVEMENT_COMPLETE_ALL_MISSIONS_1);
	}
}
