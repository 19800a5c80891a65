/*
 * Fills CharacterManager with four characters and four scooters, then asks it to determine
 * selection and availability. Each Character gets a name and a list of Outfits. Each Outfit or
 * Scooter is built from an id, an icon path under UI/IconsUI/Shop, a display name, an empty
 * string, a number, a flag and a resource path, and a Scooter also names a PowerupTypes value. In
 * every list here, the first entry alone has the flag set to true.
 */
using UnityEngine;
using System.Collections.Generic;

public class InitCharactersCommand : MonoBehaviour 
{
	/// <summary>
	/// The boss names are plain strings, and DefeatBossTarget in InitMissionsCommand uses the same
	/// "Boss 1", "Boss 2" and "Boss 3", so renaming one here leaves the mission string naming the
	/// old value.
	/// </summary>
	public static void Execute ()
	{
		//GENERAL
		Singleton <CharacterManager>.Instance.RegisterCharacter (
			new Character ("Messi", 
				new List <Outfit>
			{
				new Outfit(
					"Messi Outift Scooter",
					"UI/IconsUI/Shop/IconShield",
					"Messi Outfit Scooter",
					string.Empty,
                    0,
                    true,
					"Prefabs/Characters/MessiOutfitScooter"
				),
                new Outfit(
                    "Messi Outfit Messi",
                    "UI/IconsUI/Shop/IconShield",
                    "Messi Outfit Messi",
                    string.Empty,
                    20,
                    false,
                    "Prefabs/Characters/MessiOutfitMessi"
                ),
                new Outfit(
					"Messi Outfit 3",
					"UI/IconsUI/Shop/IconShield",
					"Messi Outfit 3",
					string.Empty,
                    50,
                    false,
                    "Prefabs/Characters/MessiOutfit3"
				),
				new Outfit(
					"Messi Outfit 4",
					"UI/IconsUI/Shop/IconShield",
					"Messi Outfit 4",
					string.Empty,
                    100,
                    false,
                    "Prefabs/Characters/MessiOutfit4"
                )
			}
			)
		);

		//BOSSES
		Singleton <CharacterManager>.Instance.RegisterCharacter (
			new Character ("Boss 1", 
				new List <Outfit>
			{
				new Outfit(
					"Boss_1 Outfit_1",
					"UI/IconsUI/Shop/IconShield",
					"Boss 1 Outfit 1",
					string.Empty,
                    10000,
                    true,
                    "Prefabs/Characters/Boss1Outfit1"
				),
				new Outfit(
					"Boss_1 Outfit_2",
					"UI/IconsUI/Shop/IconShield",
					"Boss 1 Outfit 2",
					string.Empty,
                    60,
                    false,
                    "Prefabs/Characters/Boss1Outfit2"
				),
				new Outfit(
					"Boss_1 Outfit_3",
					"UI/IconsUI/Shop/IconShield",
					"Boss 1 Outfit 3",
					string.Empty,
                    100,
                    false,
                    "Prefabs/Characters/Boss1Outfit3"
				)
			}
			)
		);

		// Boss 2 and Boss 3 differ only in names and prefab paths: both first outfits carry 50000
		// and the others 60 and 100, against 10000 for the first outfit of Boss 1.
		Singleton <CharacterManager>.Instance.RegisterCharacter (
			new Character ("Boss 2", 
				new List <Outfit>
			{
				new Outfit(
					"Boss_2 Outfit_1",
					"UI/IconsUI/Shop/IconShield",
					"Boss 2 Outfit 1",
					string.Empty,
                    50000,
                    true,
                    "Prefabs/Characters/Boss2Outfit1"
				),
				new Outfit(
					"Boss_2 Outfit_2",
					"UI/IconsUI/Shop/IconShield",
					"Boss 2 Outfit 2",
					string.Empty,
                    60,
                    false,
                    "Prefabs/Characters/Boss2Outfit2"
				),
				new Outfit(
					"Boss_2 Outfit_3",
					"UI/IconsUI/Shop/IconShield",
					"Boss 2 Outfit 3",
					string.Empty,
                    100,
                    false,
                    "Prefabs/Characters/Boss2Outfit3"
				)
			}
			)
		);

		Singleton <CharacterManager>.Instance.RegisterCharacter (
			new Character ("Boss 3", 
				new List <Outfit>
			{
				new Outfit(
					"Boss_3 Outfit_1",
					"UI/IconsUI/Shop/IconShield",
					"Boss 3 Outfit 1",
					string.Empty,
                    50000,
                    true,
                    "Prefabs/Characters/Boss3Outfit1"
				),
				new Outfit(
					"Boss_3 Outfit_2",
					"UI/IconsUI/Shop/IconShield",
					"Boss 3 Outfit 2",
					string.Empty,
                    60,
                    false,
                    "Prefabs/Characters/Boss3Outfit2"
				),
				new Outfit(
					"Boss_3 Outfit_3",
					"UI/IconsUI/Shop/IconShield",
					"Boss 3 Outfit 3",
					string.Empty,
                    100,
                    false,
                    "Prefabs/Characters/Boss3Outfit3"
				)
			}
			)
		);

        // Scooters take texture paths under Textures/SpaceScooter rather than prefab paths, and
        // this first scooter pairs the true flag and 0 with PowerupTypes.None while the other
        // three each name a powerup type.
        Singleton<CharacterManager>.Instance.RegisterScooter(
            new Scooter(
                "SCOOTER_HERO_A",
                "UI/IconsUI/Shop/IconShield",
                "Scooter hero A",
                string.Empty,
                0,
                true,
                "Textures/SpaceScooter/c_step_hero_a_001",
                PowerupTypes.None
            )
        );

        // PowerupTypes.Shield here is the same enum value that InitPowerupsCommand registers a
        // six-value list for and InitShopCommand sells as an upgradable.
        Singleton<CharacterManager>.Instance.RegisterScooter(
            new Scooter(
                "SCOOTER_HERO_B",
                "UI/IconsUI/Shop/IconShield",
                "Scooter hero B",
                string.Empty,
                50,
                false,
                "Textures/SpaceScooter/c_step_hero_b_001",
                PowerupTypes.Shield
            )
        );

        // Scooters C and D share the number 35 and differ only in id, name, texture and powerup
        // type, CoinMagnet here and ScoreDoubler below.
        Singleton<CharacterManager>.Instance.RegisterScooter(
           new Scooter(
               "SCOOTER_HERO_C",
               "UI/IconsUI/Shop/IconShield",
               "Scooter hero C",
               string.Empty,
               35,
               false,
               "Textures/SpaceScooter/c_step_hero_c_001",
               PowerupTypes.CoinMagnet
           )
        );

        Singleton<CharacterManager>.Instance.RegisterScooter(
            new Scooter(
                "SCOOTER_HERO_D",
                "UI/IconsUI/Shop/IconShield",
                "Scooter hero D",
                string.Empty,
                35,
                false,
                "Textures/SpaceScooter/c_step_hero_e_001",
                PowerupTypes.ScoreDoubler
            )
        );

        // Kept as the last step, so it runs once every RegisterCharacter and RegisterScooter call
        // above has completed; a registration placed below this line would come after it.
        Singleton<CharacterManager>.Instance.DetermineSelectionAndAvailability();
    }
}
