/*
 * Builds five weighted distributions of reward amounts and registers each one with the
 * SurpriseCrateManager singleton twice, once as a normal crate reward and once as a contest-lost
 * reward, with the same category weight both times.
 */
using UnityEngine;

public class InitSurpriseCrateRewards: MonoBehaviour
{
	public static void Execute() {
		WeightedDistribution<int> coinDistro = new WeightedDistribution<int>("Coins reward");
		// Weights within each distribution sum to 1; for coins, 0.3+0.4+0.125+0.1+0.05+0.025.
		coinDistro.AddItemWithWeight(300, 0.3f);
		coinDistro.AddItemWithWeight(450, 0.4f);
		coinDistro.AddItemWithWeight(600, 0.125f);
		coinDistro.AddItemWithWeight(750, 0.1f);
		coinDistro.AddItemWithWeight(1000, 0.05f);
		coinDistro.AddItemWithWeight(1500, 0.025f);
		
		WeightedDistribution<int> shieldDistro = new WeightedDistribution<int>("Shields reward");
		shieldDistro.AddItemWithWeight(2, 0.5f);
		shieldDistro.AddItemWithWeight(3, 0.3f);
		shieldDistro.AddItemWithWeight(4, 0.15f);
		shieldDistro.AddItemWithWeight(5, 0.05f);
		
		WeightedDistribution<int> revivesDistro = new WeightedDistribution<int>("Revives reward");
		revivesDistro.AddItemWithWeight(1, 0.6f);
		revivesDistro.AddItemWithWeight(2, 0.3f);
		revivesDistro.AddItemWithWeight(3, 0.1f);
		
		WeightedDistribution<int> headstartDistro = new WeightedDistribution<int>("Headstarts reward");
		headstartDistro.AddItemWithWeight(1, 0.6f);
		headstartDistro.AddItemWithWeight(2, 0.3f);
		headstartDistro.AddItemWithWeight(3, 0.1f);
		
		WeightedDistribution<int> tripleScoreDistro = new WeightedDistribution<int>("Score triplers reward");
		tripleScoreDistro.AddItemWithWeight(1, 0.6f);
		tripleScoreDistro.AddItemWithWeight(2, 0.3f);
		tripleScoreDistro.AddItemWithWeight(3, 0.1f);
		
		// Category weights also sum to 1: coins 0.45, shields 0.25, headstarts 0.125, score
		// triplers 0.1 and revives 0.075.
		Singleton<SurpriseCrateManager>.Instance.AddWeightedReward(coinDistro, 0.45f);
		Singleton<SurpriseCrateManager>.Instance.AddWeightedReward(shieldDistro, 0.25f);
		Singleton<SurpriseCrateManager>.Instance.AddWeightedReward(revivesDistro, 0.075f);
		Singleton<SurpriseCrateManager>.Instance.AddWeightedReward(headstartDistro, 0.125f);
		Singleton<SurpriseCrateManager>.Instance.AddWeightedReward(tripleScoreDistro, 0.1f);
		
		// The same distribution objects and weights go into the contest-lost table, so both tables
		// offer identical odds.
		Singleton<SurpriseCrateManager>.Instance.AddWeightedContestLostReward(coinDistro, 0.45f);
		Singleton<SurpriseCrateManager>.Instance.AddWeightedContestLostReward(shieldDistro, 0.25f);
		Singleton<SurpriseCrateManager>.Instance.AddWeightedContestLostReward(revivesDistro, 0.075f);
		Singleton<SurpriseCrateManager>.Instance.AddWeightedContestLostReward(headstartDistro, 0.125f);
		Singleton<SurpriseCrateManager>.Instance.AddWeightedContestLostReward(tripleScoreDistro, 0.1f);
	}
	
}
