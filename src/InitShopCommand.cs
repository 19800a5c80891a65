/*
 * Stocks ShopManager with three kinds of item: consumables with a single number each, upgradables
 * tied to a PowerupTypes value with five numbers each, and three skip-mission entries made in a
 * loop. Every item starts with an id, an icon path under UI/IconsUI/Shop, a display name and a
 * description string. Each item is one Register call below, in the order written.
 */
using UnityEngine;
using System.Collections.Generic;

public class InitShopCommand : MonoBehaviour 
{
	public static void Execute ()
	{
		// CONSUMABLES
        Singleton<ShopManager>.Instance.RegisterConsumable(
            new Consumable(
                "Shield",
                "UI/IconsUI/Shop/IconShield",
                "Shields",
                "Shield description",
                250
            )
        );

        Singleton<ShopManager>.Instance.RegisterConsumable(
            new Consumable(
                "Headstart",
                "UI/IconsUI/Shop/IconHeadstart",
                "Headstarts",
                "Headstart description",
                1000
            )
        );

        Singleton<ShopManager>.Instance.RegisterConsumable(
            new Consumable(
                "ScoreTripler",
                "UI/IconsUI/Shop/IconScoreTripler",
                "Score triplers",
                "Score tripler description",
                1500
            )
        );

        // SurpriseCrate goes through RegisterConsumable like the plain consumables, and its id
        // "Surprise crate" is the same string BuyConsumableTarget uses in InitMissionsCommand.
        Singleton<ShopManager>.Instance.RegisterConsumable(
            new SurpriseCrate(
                "Surprise crate",
                "UI/IconsUI/Shop/IconSurpriseCrate",
                "Surprise crate",
                "Surprise crate description",
                600
            )
        );

        // UPGRADABLES
        Singleton<ShopManager>.Instance.RegisterUpgradable(
            new Upgradable(
                "Coin magnet",
                "UI/IconsUI/Shop/IconCoinMagnet",
                "Coin magnet",
                "Coin magnet description",
                PowerupTypes.CoinMagnet,
                new List<int>() {1000, 3000, 10000, 30000, 100000}
            )
        );

        Singleton<ShopManager>.Instance.RegisterUpgradable(
            new Upgradable(
                "Score doubler",
                "UI/IconsUI/Shop/IconScoreDoubler",
                "Score doubler",
                "Score doubler description",
                PowerupTypes.ScoreDoubler,
                new List<int>() { 1000, 3000, 10000, 30000, 100000 }
            )
        );

        Singleton<ShopManager>.Instance.RegisterUpgradable(
            new Upgradable(
                "Boost",
                "UI/IconsUI/Shop/IconBoost",
                "Boost",
                "Boost description",
                PowerupTypes.Boost,
                new List<int>() { 1000, 3000, 10000, 30000, 100000 }
            )
        );

        // Its id is "Shield upgradable", distinct from the "Shield" consumable above, though both
        // use the shield icon.
        Singleton<ShopManager>.Instance.RegisterUpgradable(
            new Upgradable(
                "Shield upgradable",
                "UI/IconsUI/Shop/IconShield",
                "Shield",
                "Shield upgradable description",
                PowerupTypes.Shield,
                new List<int>() { 1000, 3000, 10000, 30000, 100000 }
            )
        );

        // SKIP MISSION
        for(int i = 0; i < 3; i ++)
        {
            // The loop counter feeds both the id and the last argument: i runs 0, 1, 2, the ids
            // come out as SKIP_MISSION_1 to SKIP_MISSION_3 through i + 1, and the raw 0-based i is
            // passed as the final value, with 2000 for each of the three.
            Singleton<ShopManager>.Instance.RegisterSkipMission(
                new SkipMission(
                "SKIP_MISSION_" + (i + 1).ToString(),
                "UI/IconsUI/Shop/IconSkipMission",
                "Skip mission",
                "Skip mission description",
                2000,
                i
                )
            );
        }
	}
}
