/*
 * Counts player ducks. Activate subscribes to the player controller's duck event, and each duck
 * adds one to progress.
 */
using System;
using UnityEngine;

using InfiniteRunner.Player;

public class DuckTarget : Target
{
    public DuckTarget(int targetAmountIn) : base (targetAmountIn)
    {
    }

    public override void Activate()
    {
        PlayerController.instance.OnDuck += _HandleDuck;
    }

    public override void Deactivate()
    {
        // Unsubscribes only while the controller instance still exists, so late deactivation does
        // not throw.
        if (PlayerController.instance != null)
        {
            PlayerController.instance.OnDuck -= _HandleDuck;
        }
    }

    public override string GetTargetDescription()
    {
        // The template receives the target amount, and a single-run suffix is appended when the
        // flag is set.
        string description = string.Format(LanguageManager.Instance.GetLanguageText("Target duck"), _targetAmount);
        if (_singleRun)
        {
            description += LanguageManager.Instance.GetLanguageText("Single run suffix");
        }

        return description;
    }

    private void _HandleDuck()
    {
        _UpdateProgress(_progress + 1);
    }
}
