using UnityEngine;

/// <summary>
/// Registers the missions in tier order; the comments above each entry name the tier, the kind and
/// the goal.
/// </summary>
public class InitMissionsCommand : MonoBehaviour
{
    /// <summary>
    /// In each Objective the fourth argument is true for entries commented as multiple runs and
    /// false for single runs; the fifth is true only for the spending and buying missions. The
    /// third argument is a restriction, or null for none.
    /// </summary>
    public static void Execute()
    {
        // TIER 1

        // COINS - MULTIPLE RUNS - 200 COINS
        Singleton<MissionsManager>.Instance.RegisterObjective (
            new Objective(
                "COINS_MULTI_RUN_1",
                new CoinsTarget(200),
                null,
                true,
                false
            )
        );

        // POINTS - SINGLE RUN - 300 POINTS IN ONE RUN
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "POINTS_SINGLE_RUN_1",
                new PointsTarget(300),
                null,
                false,
                false
            )
        );

        // NO OF RUNS - MULTIPLE RUNS - COMPLETED 3 RUNS
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "COMPLETE_RUNS_1",
                new CompleteRunsTarget(3),
                null,
                true,
                false
            )
        );

        // POWERUP - MULTIPLE RUNS - COLLECTED 2 COIN MAGNETS ( POWERUP TRIGGERED )
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "COIN_MAGNETS_MULTI_RUN_1",
                new PowerupTarget(2, PowerupTypes.CoinMagnet),
                null,
                true,
                false
            )
        );

        // JUMPS - MULTIPLE RUNS - COMPLETE 50 JUMPS (= JUMP COMMAND)
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "JUMP_MULTI_RUN_1",
                new JumpTarget(50),
                null,
                true,
                false
            )
        );

        // POWERUP - MULTIPLE RUNS - USE SHIELD 2 TIMES ( POWERUP TRIGGERED )
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "SHIELDS_MULTI_RUN_1",
                new ShieldsTarget(2, PowerupTypes.Shield),
                null,
                true,
                false
            )
        );

        // TIER 2

        // COINS - SINGLE RUN - 200 COINS IN ONE RUN
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "COINS_SINGLE_RUN_1",
                new CoinsTarget(200),
                null,
                false,
                false
            )
        );

        // POWERUP - MULTIPLE RUNS - 4 HIGHJUMP POWERUPS COLLECTED ( POWERUP TRIGGERED )
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "HIGH_JUMPS_MULTI_RUN_1",
                new PowerupTarget(4, PowerupTypes.PowerJump),
                null,
                true,
                false
            )
        );

        // POINTS - MULTIPLE RUN - 5000 POINTS
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "POINTS_MULTI_RUN_1",
                new PointsTarget(5000),
                null,
                true,
                false
            )
        );

        // COINS - MULTIPLE RUNS - SPEND 2000 COINS (= BUYING COMMAND)
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "SPEND_COINS_1",
                new SpendCoinsTarget(2000),
                null,
                true,
                true
            )
        );

        // STATE ACTION - SINGLE RUN - 50 DUCKS IN ONE RUN
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "DUCK_SINGLE_RUN_1",
                new DuckTarget(50),
                null,
                false,
                false
            )
        );

        // POINTS - SINGLE RUN - NO COINS - 500 POINTS IN ONE RUN
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "POINTS_SINGLE_RUN_NO_COINS_1",
                new PointsTarget(500),
                new NoCoinsRestriction(),
                false,
                false
            )
        );

        // POWERUP - SINGLE RUN - USE BOOST 2 TIMES ( POWERUP TRIGGERED )
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "BOOSTS_SINGLE_RUN_1",
                new PowerupTarget(2, PowerupTypes.Boost),
                null,
                false,
                false
            )
        );

        // COINS - MULTIPLE RUN - SPACE - COLLECT 100 COINS IN SPACE
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "COINS_IN_SPACE_MULTI_RUN_1",
                new CoinsInSpaceTarget(100),
                null,
                true,
                false
            )
        );

        // REVIVE - MULTIPLE RUNS - REVIVE TWO TIMES
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "USE_REVIVE_MULTI_RUN_1",
                new UseReviveTarget(2),
                null,
                true,
                false
            )
        );

        // POWERUP - MULTIPLE RUNS - USE SCORE DOUBLER 5 TIMES ( POWERUP TRIGGERED )
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "SCORE_DOUBLERS_MULTI_RUN_1",
                new PowerupTarget(5, PowerupTypes.ScoreDoubler),
                null,
                true,
                false
            )
        );

        // COINS - MULTIPLE RUN - WHILE USING MAGNET- COLLECT 200 COINS USING MAGNET
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "COINS_WITH_MAGNET_MULTI_RUN_1",
                new CoinsWithMagnetTarget(200),
                null,
                true,
                false
            )
        );

        // HEADSTART - MULTIPLE RUN - USE HEADSTART 2 TIMES ( CONSUMABLE TRIGGERED )
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "USE_HEADSTARTS_MULTI_RUN_1",
                new UseHeadstartsTarget(2),
                null,
                true,
                false
            )
        );

        // TIER 3

        // DEFEAT BOSS 1 - MULTIPLE RUN - DEFEAT ONE BOSS IN MULTIPLE RAN
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "DEFEAT_BOSS_1_MULTI_RUN_1",
                new DefeatBossTarget(1, "Boss 1"),
                null,
                true,
                false
            )
        );

        // COINS - SINGLE RUN - 500 COINS IN ONE RUN
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "COINS_SINGLE_RUN_2",
                new CoinsTarget(500),
                null,
                false,
                false
            )
        );

        // POWERUP - SINGLE RUN - 3 HIGHJUMP POWERUPS COLLECTED ( POWERUP TRIGGERED )
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "HIGH_JUMPS_SINGLE_RUN_1",
                new PowerupTarget(3, PowerupTypes.PowerJump),
                null,
                false,
                false
            )
        );

        // COINS - MULTIPLE RUNS - COLLECT 3000 COINS
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "COINS_MULTI_RUN_2",
                new CoinsTarget(3000),
                null,
                true,
                false
            )
        );

        // JUMPS - SINGLE RUN - COMPLETE 50 JUMPS (= JUMP COMMAND)
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "JUMP_SINGLE_RUN_1",
                new JumpTarget(50),
                null,
                false,
                false
            )
        );

        // SURPRISE CRATE - MULTIPLE RUN - BUY 1 SURPRISE CRATE ( CRATE PURCHASE TRIGGERED )
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "BUY_SURPRISE_CRATES_1",
                new BuyConsumableTarget(1, "Surprise crate"),
                null,
                true,
                true
            )
        );

        // REVIVE - MULTIPLE RUNS - REVIVE TWO TIMES
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "REVIVES_MULTI_RUN_1",
                new RevivesTarget(2),
                null,
                true,
                false
            )
        );

        // POINTS - MULTIPLE RUNS - 50000 POINTS IN MULITIPLE RUNS
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "POINTS_MULTI_RUN_2",
                new PointsTarget(50000),
                null,
                true,
                false
            )
        );

        // POWERUP - MULTIPLE RUN - USE SCORE TRIPLER 2 TIMES
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "USE_SCORE_TRIPLERS_MULTI_RUN_1",
                new UseScoreTriplersTarget(2),
                null,
                true,
                false
            )
        );

        // SPACE - SINGLE RUN - TRAVEL TO 3 DIFFERENT PLANETS
        Singleton<MissionsManager>.Instance.RegisterObjective (
            new Objective(
                "VISIT_PLANETS_1",
                new VisitPlanetsTarget(3),
                null,
                false,
                false
            )
        );

        // POWERUP - SINGLE RUN - COLLECT 3 COIN MAGNETS ( POWERUP TRIGGERED )
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "COIN_MAGNETS_SINGLE_RUN_1",
                new PowerupTarget(3, PowerupTypes.CoinMagnet),
                null,
                false,
                false
            )
        );

        // DEFEAT BOSS 2 - MULTIPLE RUN - DEFEAT 2 BOSSES IN MULTIPLE RAN
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "DEFEAT_BOSS_2_MULTI_RUN_1",
                new DefeatBossTarget(2, "Boss 2"),
                null,
                true,
                false
            )
        );

        // POWERUP - SINGLE RUN - USE SIELD 3 TIMES ( POWERUP TRIGGERED )
        Singleton<MissionsManager>.Instance.RegisterObjective(
           new Objective(
               "SHIELDS_SINGLE_RUN_1",
               new ShieldsTarget(3, PowerupTypes.Shield),
               null,
               false,
               false
           )
        );

        // POWERUP - MULTIPLE RUN - USE BOOST 7 TIMES ( POWERUP TRIGGERED )
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "BOOSTS_MULTI_RUN_1",
                new PowerupTarget(7, PowerupTypes.Boost),
                null,
                true,
                false
            )
        );

        // POINTS - SINGLE RUN - 10000 POINTS IN A RUN
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "POINTS_SINGLE_RUN_2",
                new PointsTarget(10000),
                null,
                false,
                false
            )
        );

        // COINS - SINGLE RUN - WHILE USING MAGNET- COLLECT 200 COINS USING MAGNET
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "COINS_WITH_MAGNET_SINGLE_RUN_1",
                new CoinsWithMagnetTarget(200),
                null,
                false,
                false
            )
        );

        // STATE ACTION - MULTIPLE RUN - 100 DUCKS
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "DUCK_MULTI_RUN_1",
                new DuckTarget(100),
                null,
                true,
                false
            )
        );

        // POWERUP - SINGLE RUN - USE SORE DOUBLE 5 TIMES ( POWERUP TRIGGERED )
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "SCORE_DOUBLERS_SINGLE_RUN_1",
                new PowerupTarget(5, PowerupTypes.ScoreDoubler),
                null,
                false,
                false
            )
        );

        // POINTS - SINGLE RUN - NO COINS - 2000 POINTS IN ONE RUN
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "POINTS_SINGLE_RUN_NO_COINS_2",
                new PointsTarget(2000),
                new NoCoinsRestriction(),
                false,
                false
            )
        );

        // COINS - MULTIPLE RUNS - SPEND 5000 COINS (= BUYING COMMAND)
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "SPEND_COINS_2",
                new SpendCoinsTarget(5000),
                null,
                true,
                true
            )
        );

        // TIER 4
        // DEFEAT BOSS 3 - MULTIPLE RUN - DEFEAT 2 BOSSES IN MULTIPLE RAN
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "DEFEAT_BOSS_3_MULTI_RUN_1",
                new DefeatBossTarget(2, "Boss 3"),
                null,
                true,
                false
            )
        );

        // REVIVE - SINGLE RUNS - REVIVE TWO TIMES
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "USE_REVIVE_SINGLE_RUN_1",
                new UseReviveTarget(2),
                null,
                false,
                false
            )
        );

        // REVIVE - SINGLE RUN - REVIVE TWO TIMES
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "REVIVES_SINGLE_RUN_1",
                new RevivesTarget(2),
                null,
                false,
                false
            )
        );
        // COINS - SINGLE RUN - SPACE - COLLECT 300 COINS IN SPACE IN ONE RUN
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "COINS_IN_SPACE_SINGLE_RUN_1",
                new CoinsInSpaceTarget(300),
                null,
                false,
                false
            )
        );

        // POWERUP - MULTIPLE RUNS - 10 HIGHJUMP POWERUPS COLLECTED ( POWERUP TRIGGERED )
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "HIGH_JUMPS_MULTI_RUN_2",
                new PowerupTarget(10, PowerupTypes.PowerJump),
                null,
                true,
                false
            )
        );

        // COINS - SINGLE RUN - 1000 COINS IN ONE RUN
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "COINS_SINGLE_RUN_3",
                new CoinsTarget(1000),
                null,
                false,
                false
            )
        );

        // POWERUP - MULTIPLE RUN - USE HEADSTART 3 TIMES ( CONSUMABLE TRIGGERED )
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "USE_HEADSTARTS_MULTI_RUN_2",
                new UseHeadstartsTarget(3),
                null,
                true,
                false
            )
        );

        // POINTS - MULTIPLE RUN - 200000 POINTS
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "POINTS_MULTI_RUN_3",
                new PointsTarget(200000),
                null,
                true,
                false
            )
        );

        // JUMPS - SINGLE RUN - COMPLETE 100 JUMPS (= JUMP COMMAND)
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "JUMP_SINGLE_RUN_2",
                new JumpTarget(100),
                null,
                false,
                false
            )
        );

        // DEFEAT BOSS 1 - MULTIPLE RUN - DEFEAT 3 BOSSES IN MULTIPLE RAN
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "DEFEAT_BOSS_1_MULTI_RUN_2",
                new DefeatBossTarget(3, "Boss 1"),
                null,
                true,
                false
            )
        );

        // POWERUP - SINGLE RUN - USE SHIELD 5 TIMES ( POWERUP TRIGGERED )
        Singleton<MissionsManager>.Instance.RegisterObjective(
           new Objective(
               "SHIELDS_SINGLE_RUN_2",
               new ShieldsTarget(5, PowerupTypes.Shield),
               null,
               false,
               false
           )
        );

        // POWERUP - MULTIPLE RUN - USE BOOST 10 TIMES ( POWERUP TRIGGERED )
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "BOOSTS_MULTI_RUN_2",
                new PowerupTarget(10, PowerupTypes.Boost),
                null,
                true,
                false
            )
        );

        // POINTS - SINGLE RUN - NO COINS - 5000 POINTS IN ONE RUN
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "POINTS_SINGLE_RUN_NO_COINS_3",
                new PointsTarget(5000),
                new NoCoinsRestriction(),
                false,
                false
            )
        );

        // POWERUP - MULTIPLE RUN - USE SCORE TRIPLER 3 TIMES
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "USE_SCORE_TRIPLERS_MULTI_RUN_2",
                new UseScoreTriplersTarget(3),
                null,
                true,
                false
            )
        );

        // COINS - MULTIPLE RUNS - COLLECT 5000 COINS
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "COINS_MULTI_RUN_3",
                new CoinsTarget(5000),
                null,
                true,
                false
            )
        );

        // POWERUP - SINGLE RUN - USE SORE DOUBLE 5 TIMES ( POWERUP TRIGGERED )
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "SCORE_DOUBLERS_SINGLE_RUN_2",
                new PowerupTarget(5, PowerupTypes.ScoreDoubler),
                null,
                false,
                false
            )
        );

        // COINS - SINGLE RUN - WHILE USING MAGNET- COLLECT 300 COINS USING MAGNET IN ONE RUN
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "COINS_WITH_MAGNET_SINGLE_RUN_2",
                new CoinsWithMagnetTarget(300),
                null,
                false,
                false
            )
        );

        // DEFEAT BOSS 2 - MULTIPLE RUN - DEFEAT 3 BOSSES IN MULTIPLE RAN
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "DEFEAT_BOSS_2_MULTI_RUN_2",
                new DefeatBossTarget(3, "Boss 2"),
                null,
                true,
                false
            )
        );

        // SURPRISE CRATE - MULTIPLE RUN - BUY 5 SURPRISE CRATES ( CRATE PURCHASE TRIGGERED )
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "BUY_SURPRISE_CRATES_2",
                new BuyConsumableTarget(5, "Surprise crate"),
                null,
                true,
                true
            )
        );

        // STATE ACTION - SINGLE RUN - 100 DUCKS IN ONE RUN
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "DUCK_SINGLE_RUN_2",
                new DuckTarget(100),
                null,
                false,
                false
            )
        );

        // SPACE - MULTIPLE RUN - TRAVEL TO SPACE WITHOUT COLLECTING COINS THERE
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "TRAVEL_SPACE_NO_COINS_1",
                new SpaceTarget(1),
                new NoCoinsInSpaceRestriction(),
                true,
                false
            )
        );

        // POWERUP - SINGLE RUN - COLLECT 5 COIN MAGNETS ( POWERUP TRIGGERED )
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "COIN_MAGNETS_SINGLE_RUN_2",
                new PowerupTarget(5, PowerupTypes.CoinMagnet),
                null,
                false,
                false
            )
        );

        // COINS - SINGLE RUN - 1500 COINS IN ONE RUN
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "COINS_SINGLE_RUN_4",
                new CoinsTarget(1500),
                null,
                false,
                false
            )
        );

        // DEFEAT BOSS 3 - SINGLE RUN - DEFEAT 2 BOSSES IN ONE RAN
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "DEFEAT_BOSS_3_SINGLE_RUN_1",
                new DefeatBossTarget(2, "Boss 3"),
                null,
                false,
                false
            )
        );

        // POINTS - SINGLE RUN - 300000 POINTS IN ONE RUN
        Singleton<MissionsManager>.Instance.RegisterObjective(
            new Objective(
                "POINTS_SINGLE_RUN_4",
                new PointsTarget(300000),
                null,
                false,
                false
            )
        );
    }
}
