/*
 * Counts activations of one powerup type. The constructor stores the type and fetches its language
 * key, using the plural form when the target amount exceeds one. Activate subscribes to the
 * powerups manager's activation event. Deactivate unsubscribes only when the manager exists.
 */
using System;
using UnityEngine;

public class PowerupTarget : Target
{
    protected PowerupTypes _powerupType;
    protected string _powerupLanguageTextID;

    public PowerupTarget(int targetAmountIn, PowerupTypes powerupTypeIn) : base (targetAmountIn)
    {
        _powerupType = powerupTypeIn;
        _powerupLanguageTextID = UIHelper.GetPowerupLanguageTextID(powerupTypeIn, targetAmountIn > 1);
    }

    public override void Activate()
    {
        PowerupsManager.Instance.OnPowerupActivated += _HandlePowerupActivated;
    }

    public override void Deactivate()
    {
        if (PowerupsManager.Exists())
        {
            PowerupsManager.Instance.OnPowerupActivated -= _HandlePowerupActivated;
        }
    }

    public override string GetTargetDescription()
    {
        string description = string.Format(LanguageManager.Instance.GetLanguageText("Target powerup"), _targetAmount, LanguageManager.Instance.GetLanguageText(_powerupLanguageTextID));
        if (_singleRun)
        {
            description += LanguageManager.Instance.GetLanguageText("Single run suffix");
        }

        return description;
    }

    protected void _HandlePowerupActivated(PowerupTypes activatedPowerupType)
    {
        // Activations of any other powerup type are ignored, so only matching activations add one
        // to progress.
        if (activatedPowerupType == _powerupType)
        {
            _UpdateProgress(_progress + 1);
        }
    }
}
