/*
 * Registers seven PowerupTypes with PowerupsManager, each with a list of six floats, one more
 * entry than the five-number lists InitShopCommand gives each upgradable.
 */
using UnityEngine;
using System.Collections.Generic;

public class InitPowerupsCommand : MonoBehaviour 
{
	public static void Execute ()
	{
        // DoubleCoin here and PowerJump below both register six zeros.
        Singleton<PowerupsManager>.Instance.RegisterPowerup(
            PowerupTypes.DoubleCoin,
            new List<float>() { 0f, 0f, 0f, 0f, 0f, 0f }
        );

        // The rising lists step by 1.8 from 7, so the sixth entry is 7 + 5 × 1.8 = 16; Shield
        // instead steps by 2.5 from 17.5 to 30.
        Singleton<PowerupsManager>.Instance.RegisterPowerup(
            PowerupTypes.CoinMagnet,
            new List<float>() { 7f, 8.8f, 10.6f, 12.4f, 14.2f, 16f }
        );

        Singleton<PowerupsManager>.Instance.RegisterPowerup(
            PowerupTypes.Shield,
            new List<float>() { 17.5f, 20f, 22.5f, 25f, 27.5f, 30f }
        );

        Singleton<PowerupsManager>.Instance.RegisterPowerup(
            PowerupTypes.SpeedIncrease,
            new List<float>() { 7f, 8.8f, 10.6f, 12.4f, 14.2f, 16f } 
        );

        Singleton<PowerupsManager>.Instance.RegisterPowerup(
            PowerupTypes.ScoreDoubler,
            new List<float>() { 7f, 8.8f, 10.6f, 12.4f, 14.2f, 16f }
        );

        Singleton<PowerupsManager>.Instance.RegisterPowerup(
            PowerupTypes.PowerJump,
            new List< float>() { 0f, 0f, 0f, 0f, 0f, 0f }
        );

        Singleton<PowerupsManager>.Instance.RegisterPowerup(
            PowerupTypes.Boost,
            new List<float>() { 7f, 8.8f, 10.6f, 12.4f, 14.2f, 16f }
        );
	}
}
