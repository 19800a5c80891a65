/*
 * Picks surprise crate rewards in two weighted stages: an outer distribution chooses a reward
 * kind, itself a weighted distribution of amounts, whose name then decides what to grant. Other
 * code fills the normal and contest-lost outer distributions, and PickReward applies the result
 * through DataManager and keeps the type and amount for reading afterward.
 */
using UnityEngine;

public class SurpriseCrateManager : Singleton<SurpriseCrateManager> 
{
    // Weighted distribution names

    // First Layer Weights
    public const string COINS_REWARD = "Coins reward";
    /// <summary>
    /// These strings are compared with each inner distribution's name in PickReward's switch, so
    /// inner distributions must carry these exact names to grant anything.
    /// </summary>
    public const string SHIELDS_REWARD = "Shields reward";
    public const string REVIVES_REWARD = "Revives reward";
    public const string HEADSTARTS_REWARD = "Headstarts reward";
    public const string SCORE_TRIPLERS_REWARD = "Score triplers reward";
    public const string VOUCHER_REWARD = "Voucher reward";

    // First distribution name
    private const string _REWARDS_DISTRIBUTION = "Rewards distribution";
    private const string _CONTEST_LOST_REWARDS_DISTRIBUTION = "Contest lost rewards distribution";

    // Weighted distributions
    private WeightedDistribution<WeightedDistribution<int>> _weightedRewards;
    /// <summary>
    /// Alternate outer distribution used by PickReward when useContestLostRewards is true; its
    /// entries can also be removed.
    /// </summary>
    private WeightedDistribution<WeightedDistribution<int>> _weightedContestLostRewards;

    private string _pickedRewardType;
    private int _pickedRewardAmount;

    public override void Init()
    {
        _weightedRewards = new WeightedDistribution<WeightedDistribution<int>>(_REWARDS_DISTRIBUTION);
        _weightedContestLostRewards = new WeightedDistribution<WeightedDistribution<int>>(_CONTEST_LOST_REWARDS_DISTRIBUTION);

        // Until the first pick, the properties return an empty type and zero amount.
        _pickedRewardType = string.Empty;
        _pickedRewardAmount = 0;
    }

    public void AddWeightedReward(WeightedDistribution<int> rewardDistribution, float weight)
    {
        _weightedRewards.AddItemWithWeight(rewardDistribution, weight);
    }

    public void AddWeightedContestLostReward(WeightedDistribution<int> rewardDistribution, float weight)
    {
        _weightedContestLostRewards.AddItemWithWeight(rewardDistribution, weight);
    }

    public void RemoveWeightedContestLostReward(WeightedDistribution<int> rewardDistribution)
    {
        _weightedContestLostRewards.RemoveItem(rewardDistribution);
    }

    /// <summary>
    /// Example: with outer weights 3 for coins and 1 for shields, coins are three times as likely
    /// as shields; the coins distribution's own weights then choose the amount.
    /// </summary>
    public void PickReward(bool useContestLostRewards = false)
    {
        WeightedDistribution<int> weightDist = null;

        if (useContestLostRewards)
        {
            weightDist = _weightedContestLostRewards.GetRandomWeightedItem();
        }
        else
        {
            weightDist = _weightedRewards.GetRandomWeightedItem();
        }
        
        _pickedRewardType = weightDist.distributionName;
        _pickedRewardAmount = weightDist.GetRandomWeightedItem();

        // A name with no case here, such as VOUCHER_REWARD, grants nothing in this method, but its
        // type and amount stay readable through the properties.
        switch (_pickedRewardType)
        {
            case COINS_REWARD:
                InfiniteRunner.Game.DataManager.instance.AdjustTotalCoins(_pickedRewardAmount, true);
                break;
            case SHIELDS_REWARD:
                InfiniteRunner.Game.DataManager.instance.AddToConsumableAmount(_pickedRewardAmount, "Shield", false);
                break;
            case REVIVES_REWARD:
                InfiniteRunner.Game.DataManager.instance.AdjustTotalCoins(_pickedRewardAmount, false);
                break;
            case HEADSTARTS_REWARD:
                InfiniteRunner.Game.DataManager.instance.AddToConsumableAmount(_pickedRewardAmount, "Headstart", false);
                break;
            case SCORE_TRIPLERS_REWARD:
                InfiniteRunner.Game.DataManager.instance.AddToConsumableAmount(_pickedRewardAmount, "ScoreTripler", false);
                break;
        }
    }

    #region properties

    /// <summary>
    /// Both properties keep the last pick until PickReward runs again.
    /// </summary>
    public string pickerRewardType
    {
        get { return _pickedRewardType; }
    }

    public int pickedRewardAmount
    {
        get { return _pickedRewardAmount; }
    }

    #endregion
}
