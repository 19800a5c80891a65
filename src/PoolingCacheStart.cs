/*
 * Declares which prefabs get object pools and how many instances each pool is prefilled with, and
 * registers them with ResourcesManager. A flat list of pickups, UI items, shop icons and
 * projectiles is registered once when this component starts. Road pieces, obstacles and animated
 * objects are kept in one group per level and are registered or deregistered on demand through the
 * static instance. PoolingObject carries each path and its prefill size. RegisterObjects and
 * DeregisterObjects walk an array and forward each path to ResourcesManager.Instance.
 */
using UnityEngine;
using InfiniteRunner.Game;

public class PoolingCacheStart : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to whichever instance ran Awake last. Other code reaches the level registration
    /// methods through this field.
    /// </summary>
    public static PoolingCacheStart instance = null;

    /// <summary>
    /// These paths are registered once, in Start, whatever the level. Entries given only a path,
    /// mostly UI views and shop icons, get PoolingObject's default prefill of 0. Pickups and
    /// projectiles get explicit counts, such as 110 each for the two coin prefabs. Prefabs/FireBall
    /// is also listed in the third level group, so its path reaches RegisterPool a second time when
    /// that group is registered.
    /// </summary>
    private PoolingObject[] _independentObjects =
    {
        new PoolingObject("Prefabs/Pickups/Coin", 110),
        new PoolingObject("Prefabs/Pickups/Space/SpaceCoin", 110),
        new PoolingObject("Prefabs/Pickups/Coinstack", 5),
        new PoolingObject("Prefabs/Pickups/Glow", 10),

        new PoolingObject("Prefabs/Pickups/Booster", 2),
        new PoolingObject("Prefabs/Pickups/DoubleScore", 2),
        new PoolingObject("Prefabs/Pickups/Magnet", 2),
        new PoolingObject("Prefabs/Pickups/Raket", 2),
        new PoolingObject("Prefabs/Pickups/Revive", 2),
        new PoolingObject("Prefabs/Pickups/Shield", 5),
        new PoolingObject("Prefabs/Pickups/SurpriseCrate", 2),
        new PoolingObject("Prefabs/Pickups/TrofeeScooter", 2),

        new PoolingObject("UI/Views/Player/OutfitButton"),
        //Contest
        new PoolingObject("UI/Views/Contest/ContestPrizeItem"),
        new PoolingObject("UI/Views/Contest/ContestResultItem"),
        //Shops
          //Consumables
          new PoolingObject("UI/Views/Shop/ConsumableShopItem"),
          new PoolingObject("UI/IconsUI/Shop/IconShield"),
          new PoolingObject("UI/IconsUI/Shop/IconHeadstart"),
          new PoolingObject("UI/IconsUI/Shop/IconScoreTripler"),
          new PoolingObject("UI/IconsUI/Shop/IconSurpriseCrate"),
          //Upgradables
          new PoolingObject("UI/Views/Shop/UpgradableShopItem"),
          new PoolingObject("UI/IconsUI/Shop/IconCoinMagnet"),
          new PoolingObject("UI/IconsUI/Shop/IconScoreDoubler"),
          new PoolingObject("UI/IconsUI/Shop/IconBoost"),
          //UnlockMissionsPopup
          new PoolingObject("UI/Views/Shop/SkipMissionShopItem"),
          new PoolingObject("UI/IconsUI/Shop/IconSkipMission"),
          //Special Offers
          new PoolingObject("UI/Views/Shop/GoodsShopItem"),
          new PoolingObject("UI/IconsUI/Shop/IconCoinDoubler"),
          //Combinations Pack
          new PoolingObject("UI/Views/Shop/CombinationPackShopItem"),
          new PoolingObject("UI/IconsUI/Shop/IconCombinationPack"),
          //Coins Pack
          new PoolingObject("UI/Views/Shop/CoinsPackShopItem"),
          new PoolingObject("UI/IconsUI/Shop/IconCoinsPack1"),
          new PoolingObject("UI/IconsUI/Shop/IconCoinsPack2"),
		new PoolingObject("UI/IconsUI/Shop/IconCoinsPack3"),
          new PoolingObject("UI/IconsUI/Shop/IconCoinsPack4"),
          new PoolingObject("UI/IconsUI/Shop/IconCoinsPack5"),
          //Revives Pack
          new PoolingObject("UI/Views/Shop/RevivesPackShopItem"),
          new PoolingObject("UI/IconsUI/Shop/IconRevivesPack1"),
          new PoolingObject("UI/IconsUI/Shop/IconRevivesPack2"),
		new PoolingObject("UI/IconsUI/Shop/IconRevivesPack3"),

        new PoolingObject("UI/Views/Leaderboards/ScoreItem"),

        new PoolingObject("Prefabs/Missile", 15),
        new PoolingObject("Prefabs/MissleDispenser", 10),
        new PoolingObject("Prefabs/FireBall", 15)

    };

    /// <summary>
    /// One group per level, indexed from 0, so the group commented as level 1 sits at index 0. Each
    /// number is a prefill size. Most road pieces get 3, and a few get more, such as 13 for
    /// p_obsta_level1_8_ctrl_001. The third group also lists p_obsta_level2_25_ctrl_001 with 18, a
    /// path the second group lists with 3, along with Prefabs/FireBall with 9.
    /// </summary>
    private PoolingObject[][] _levelObjects =
    {
        new PoolingObject[]//level 1
        {
            new PoolingObject("Prefabs/Road/p_obsta_level1_1_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level1_2_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level1_3_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level1_4_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level1_5_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level1_6_ctrl_001", 6),
            new PoolingObject("Prefabs/Road/p_obsta_level1_7_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level1_8_ctrl_001", 13),
            new PoolingObject("Prefabs/Road/p_obsta_level1_9_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level1_10_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level1_11_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level1_12_ctrl_001", 8),
            new PoolingObject("Prefabs/Road/p_obsta_level1_13_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level1_14_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level1_15_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level1_16_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level1_17_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level1_18_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level1_19_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level1_20_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level1_21_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level1_22_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level1_23_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level1_24_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level1_25_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level1_26_ctrl_001", 3),
            // obstacles
            new PoolingObject("Prefabs/Road/p_level1_crusher_1_ctrl_001",1),
            new PoolingObject("Prefabs/Road/p_level1_crusher_2_ctrl_001",1),
            new PoolingObject("Prefabs/Road/p_shootme_ball_level1_ctrl_001", 10),
            // intersections and tunnels
            new PoolingObject("Prefabs/Road/p_tunnel_a_ctrl_001", 2),

            // animated objects
            new PoolingObject("Prefabs/AnimatedObjects/Slakkosaurus", 1),
            new PoolingObject("Prefabs/AnimatedObjects/Worm", 1),
            new PoolingObject("Prefabs/AnimatedObjects/bomosaurus_ctrl_001", 1),
            new PoolingObject("Prefabs/AnimatedObjects/BomosaurusSmall", 2)
        },
        new PoolingObject[]//level 2
        {
            new PoolingObject("Prefabs/Road/p_obsta_level2_1_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_2_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_3_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_4_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_5_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_6_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_7_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_8_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_9_ctrl_001", 8),
            new PoolingObject("Prefabs/Road/p_obsta_level2_9_ctrl_002", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_9_ctrl_003", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_9_ctrl_004", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_10_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_10_ctrl_002", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_10_ctrl_003", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_10_ctrl_004", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_11_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_12_ctrl_001", 4),
            new PoolingObject("Prefabs/Road/p_obsta_level2_13_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_14_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_15_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_16_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_17_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_18_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_19_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_20_ctrl_001", 14),
            new PoolingObject("Prefabs/Road/p_obsta_level2_20_ctrl_002", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_20_ctrl_003", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_20_ctrl_004", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_21_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_22_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_23_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_24_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_25_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_26_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_27_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_28_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_29_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_30_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_31_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_32_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_33_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_34_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_35_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_50_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_51_ctrl_001", 3),
            // obstacles
            new PoolingObject("Prefabs/Road/p_level2_crusher_1_ctrl_001",1),
            new PoolingObject("Prefabs/Road/p_level2_crusher_2_ctrl_001",1),
            new PoolingObject("Prefabs/Road/p_shootme_ball_level2_ctrl_001", 10),

            // animated objects
            new PoolingObject("Prefabs/AnimatedObjects/Robot", 1),
        },
        new PoolingObject[]//level 3
        {
            new PoolingObject("Prefabs/Road/p_obsta_level3_1_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_2_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_3_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_4_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_5_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_6_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_7_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_8_ctrl_001", 13),
            new PoolingObject("Prefabs/Road/p_obsta_level3_9_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_10_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_11_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_12_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_13_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_14_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_15_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_16_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_17_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_18_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_19_ctrl_001", 6),
            new PoolingObject("Prefabs/Road/p_obsta_level3_20_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_21_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_22_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_23_ctrl_001", 5),
            new PoolingObject("Prefabs/Road/p_obsta_level3_24_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_25_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_26_ctrl_001", 7),
            new PoolingObject("Prefabs/Road/p_obsta_level3_27_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_28_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_29_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_30_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_31_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_32_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_50_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level3_51_ctrl_001", 3),
            new PoolingObject("Prefabs/Road/p_obsta_level2_25_ctrl_001", 18),
            // obstacles
            new PoolingObject("Prefabs/Road/p_level3_crusher_1_ctrl_001",1),
            new PoolingObject("Prefabs/Road/p_level3_crusher_2_ctrl_001",1),
            new PoolingObject("Prefabs/Road/p_level3_crusher_3_ctrl_001",1),

            new PoolingObject("Prefabs/Road/p_shootme_ball_level3_ctrl_001", 1),

            // islands
            new PoolingObject("Prefabs/Road/s_clouds_b_geo_001", 1),

            // animated objects
            new PoolingObject("Prefabs/AnimatedObjects/TurtleDragon", 1),

            // others
            new PoolingObject("Prefabs/FireBall", 9)
        }
    };

    /// <summary>
    /// Assigning here rather than in Start means objects present at scene load can already use
    /// instance in their own Start.
    /// </summary>
    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Only the level-independent list is registered here; level groups are registered only when
    /// RegisterObjectsForLevel is called.
    /// </summary>
    void Start()
    {
        RegisterObjects(_independentObjects);
    }

    /// <summary>
    /// Forwards each entry in array order, one RegisterPool call per entry; an empty array makes no
    /// calls.
    /// </summary>
    private void RegisterObjects(PoolingObject[] poolingObjects)
    {
        foreach (var poolingObject in poolingObjects)
        {
            // The path and its prefill size are the only data taken from each entry; prefillSize
            // is passed by parameter name.
            ResourcesManager.Instance.RegisterPool(poolingObject.resourcePath,
                prefillSize: poolingObject.prefillSize);
        }
    }
    /// <summary>
    /// Same walk as RegisterObjects, but only paths are handed to DeregisterPool; prefill sizes
    /// play no part in removal.
    /// </summary>
    private void DeregisterObjects(PoolingObject[] poolingObjects)
    {
        foreach (var poolingObject in poolingObjects)
        {
            ResourcesManager.Instance.DeregisterPool(poolingObject.resourcePath);
        }
    }

    /// <summary>
    /// level is a zero-based index into _levelObjects, so 0, 1 and 2 select the three groups. Any
    /// other value throws IndexOutOfRangeException before anything is registered. Example:
    /// RegisterObjectsForLevel(0) registers p_obsta_level1_6_ctrl_001 with prefill 6 and
    /// p_level1_crusher_1_ctrl_001 with prefill 1.
    /// </summary>
    public void RegisterObjectsForLevel(int level)
    {
        RegisterObjects(_levelObjects[level]);
    }
    /// <summary>
    /// Uses the same index as registration, so DeregisterObjectsForLevel(n) passes exactly the
    /// paths that RegisterObjectsForLevel(n) registered. For index 2 that includes
    /// Prefabs/FireBall, which the level-independent list also registered at startup.
    /// </summary>
    public void DeregisterObjectsForLevel(int level)
    {
        DeregisterObjects(_levelObjects[level]);
    }
}

/// <summary>
/// Plain data holder pairing a resource path with the number of instances to prefill. With no
/// access modifier, the class is internal to its assembly.
/// </summary>
class PoolingObject
{
    public string resourcePath;
    public int prefillSize;

    /// <summary>
    /// prefillSize defaults to 0, which is what every entry written with only a path ends up with.
    /// </summary>
    public PoolingObject(string resourcePath, int prefillSize = 0)
    {
        this.resourcePath = resourcePath;
        this.prefillSize = prefillSize;
    }
}
