/*
 * Tracks score toward a points target. While active, it listens to the data manager's
 * score-changed event and sets progress absolutely instead of incrementing it.
 */
using System;
using UnityEngine;

using InfiniteRunner.Game;

public class PointsTarget : Target
{
    public PointsTarget(int targetAmountIn) : base (targetAmountIn)
    {
    }

    public override void Activate()
    {
        DataManager.instance.OnScoreChanged += _HandleScoreChanged;
    }

    public override void Deactivate()
    {
        if (DataManager.instance != null)
        {
            DataManager.instance.OnScoreChanged -= _HandleScoreChanged;
        }
    }

    public override string GetTargetDescription()
    {
        string description = string.Format(LanguageManager.Instance.GetLanguageText("Target score"), _targetAmount);
        if (_singleRun)
        {
            description += LanguageManager.Instance.GetLanguageText("Single run suffix");
        }

        return description;
    }

    private void _HandleScoreChanged()
    {
        // Example: a saved progress of 500 and a score of 120 give 620. A later score of 150 gives
        // 650, replacing the earlier value rather than adding to it.
        _UpdateProgress(_savedProgress + DataManager.instance.GetScore());
    }
}
