/*
 * Owns one Powerup component per type, each on its own child object, and looks them up by type.
 * Activate, deactivate and upgrade calls go to the matching Powerup and then raise the matching
 * event, and game pause is forwarded to every powerup. Durations get a bonus when the type matches
 * the selected scooter's.
 */
using System.Collections.Generic;
using UnityEngine;

public class PowerupsManager : Singleton<PowerupsManager>
{
    public delegate void PowerupEvent(PowerupTypes powerupType);

    public event PowerupEvent OnPowerupActivated;
    public event PowerupEvent OnPowerupDeactivated;
    public event PowerupEvent OnPowerupMaxedOut;

    /// <summary>
    /// Added in GetPowerupDuration when the selected scooter's powerup type matches; shields get
    /// the larger bonus.
    /// </summary>
    public const float SCOOTER_DURATION_BONUS = 2.5f;
    public const float SCOOTER_DURATION_BONUS_SHIELD = 4.5f;

    private Dictionary<PowerupTypes, Powerup> _powerups;

    public override void Init()
    {
        _powerups = new Dictionary<PowerupTypes, Powerup>();

        InfiniteRunner.Game.GameManager.instance.OnPauseGame += _HandleGamePaused;
    }

    /// <summary>
    /// Dictionary.Add throws if the type is already registered, after the new object has been
    /// created.
    /// </summary>
    public void RegisterPowerup(PowerupTypes powerupType, List<float> durationLevels)
    {
        GameObject powerupObject = new GameObject();
        Powerup powerup = powerupObject.AddComponent<Powerup>();
        powerup.name = "Powerup" + powerupType;
        powerup.Init(powerupType, durationLevels);
        powerup.transform.SetParent(transform, false);
        _powerups.Add(powerupType, powerup);
    }

    public void ActivatePowerup(PowerupTypes powerupType)
    {
        _powerups[powerupType].Activate();

        if (OnPowerupActivated != null)
        {
            OnPowerupActivated(powerupType);
        }
    }

    public void DeactivatePowerup(PowerupTypes powerupType)
    {
        _powerups[powerupType].Deactivate();

        if (OnPowerupDeactivated != null)
        {
            OnPowerupDeactivated(powerupType);
        }
    }

    /// <summary>
    /// Each registered powerup is deactivated and reported through OnPowerupDeactivated, whether it
    /// was active or not.
    /// </summary>
    public void DeactivateAllPowerups()
    {
        foreach (Powerup powerup in _powerups.Values)
        {
            DeactivatePowerup(powerup.powerupType);
        }
    }

    public bool IsPowerupActive(PowerupTypes powerupType)
    {
        return _powerups[powerupType].isActive;
    }

    public int GetPowerupLevel(PowerupTypes powerupType)
    {
        return _powerups[powerupType].level;
    }

    public float GetPowerupDuration(PowerupTypes powerupType)
    {
        float powerupDuration = _powerups[powerupType].duration;

        // Example: a base duration of 6 for Shield on a shield scooter gives 10.5; for any other
        // matching type it gives 8.5.
        if (powerupType == Singleton<CharacterManager>.Instance.selectedScooter.powerupType)
        {
            if (powerupType == PowerupTypes.Shield)
            {
                powerupDuration += SCOOTER_DURATION_BONUS_SHIELD;
            }
            else
            {
                powerupDuration += SCOOTER_DURATION_BONUS;
            }
        }

        return powerupDuration;
    }

    public void UpgradePowerup(PowerupTypes powerupType)
    {
        Powerup powerup = _powerups[powerupType];
        powerup.Upgrade();

        // Raised only when this upgrade leaves the level equal to MAX_LEVEL.
        if (powerup.level == Powerup.MAX_LEVEL && OnPowerupMaxedOut != null)
        {
            OnPowerupMaxedOut(powerupType);
        }
    }

    private void _HandleGamePaused(bool paused)
    {
        foreach (Powerup powerup in _powerups.Values)
        {
            powerup.HandleGamePaused(paused);
        }
    }
}
