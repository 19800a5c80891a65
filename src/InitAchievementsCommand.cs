/*
 * Registers the game's achievements with the AchievementsManager singleton, one Objective per
 * call. Each Objective is built from an id string, a target object carrying its count, and null in
 * the third slot. InitMissionsCommand hands the same Objective shape to MissionsManager, where
 * that third slot sometimes holds a restriction. Execute is static, so it can be called on the
 * type without this component being attached to anything.
 */
using UnityEngine;

public class InitAchievementsCommand : MonoBehaviour 
{
	public static void Execute ()
	{
		// The fourth Objective argument is true in all ten entries, while the fifth is true only
		// for the outfit, scooter, both max-out and coin-owning entries.
		Singleton <AchievementsManager>.Instance.RegisterObjective (new Objective ("ACHIEVEMENT_SPACE_MULTI_RUN_1", new SpaceTarget(1), null, true, false));
        Singleton <AchievementsManager>.Instance.RegisterObjective (new Objective ("ACHIEVEMENT_VISIT_PLANET_WITH_ID_1", new VisitPlanetWithIDTarget(1, LevelSection.Level3), null, true, false));
        Singleton <AchievementsManager>.Instance.RegisterObjective (new Objective ("ACHIEVEMENT_GAME_OVER_BY_MISSILE_1", new GameOverByMissileTarget(1), null, true, false));
        Singleton <AchievementsManager>.Instance.RegisterObjective (new Objective ("ACHIEVEMENT_BUY_OUTFIT_1", new BuyOutfitTarget(1), null, true, true));
		Singleton <AchievementsManager>.Instance.RegisterObjective (new Objective ("ACHIEVEMENT_BUY_SCOOTER_1", new BuyScooterTarget(1), null, true, true));
        Singleton <AchievementsManager>.Instance.RegisterObjective (new Objective ("ACHIEVEMENT_MAX_OUT_POWERUPS_1", new MaxOutPowerupTarget(1), null, true, true));
	    Singleton <AchievementsManager>.Instance.RegisterObjective (new Objective ("ACHIEVEMENT_MAX_OUT_POWERUPS_2", new MaxOutPowerupTarget(4), null, true, true));
        Singleton <AchievementsManager>.Instance.RegisterObjective (new Objective ("ACHIEVEMENT_OWN_COINS_1", new OwnCoinsTarget(100000), null, true, true));
        Singleton <AchievementsManager>.Instance.RegisterObjective (new Objective ("ACHIEVEMENT_POINTS_MULTI_RUN_1", new PointsTarget(1000000), null, true, false));
        Singleton <AchievementsManager>.Instance.RegisterObjective(new Objective("ACHIEVEMENT_COMPLETE_ALL_MISSIONS_1", new CompleteAllMissionsTarget(1), null, true, false));
    }
}
