/*
 * Counts powerups reaching their maximum. Every maxed-out event from the powerups manager adds one
 * to progress whatever the powerup type. The description is always empty, and Deactivate
 * unsubscribes only when the manager exists.
 */
using UnityEngine;

public class MaxOutPowerupTarget : Target
{
    public MaxOutPowerupTarget(int targetAmountIn) : base (targetAmountIn)
    {
    }

    public override void Activate()
    {
        PowerupsManager.Instance.OnPowerupMaxedOut += _HandlePowerupMaxedOut;
    }

    public override void Deactivate()
    {
        if (PowerupsManager.Exists())
        {
            PowerupsManager.Instance.OnPowerupMaxedOut -= _HandlePowerupMaxedOut;
        }
    }

    public override string GetTargetDescription()
    {
        return string.Empty;
    }

    protected void _HandlePowerupMaxedOut(PowerupTypes maxedOutPowerupType)
    {
        _UpdateProgress(_progress + 1);
    }
}
