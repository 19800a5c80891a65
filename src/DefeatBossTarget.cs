/*
 * Counts defeats of one specific boss. Activate subscribes to the game manager's boss-defeated
 * event. On each defeat the handler maps the current level section to a boss ID and adds one to
 * progress only when that ID equals the text ID given at construction. The same ID also serves as
 * the language key for the boss name in the description.
 */
using System;
using UnityEngine;

using InfiniteRunner.Game;

public class DefeatBossTarget : Target
{
    private string _bossLanguageTextID;

    public DefeatBossTarget(int targetAmountIn, string bossLanguageTextIDIn) : base(targetAmountIn)
    {
        _bossLanguageTextID = bossLanguageTextIDIn;
    }

    public override void Activate()
    {
        GameManager.instance.OnBossDefeated += _HandleBossDefeated;
    }

    public override void Deactivate()
    {
        // Guarded so that deactivating after the game manager instance is gone does not throw.
        if (GameManager.instance != null)
        {
            GameManager.instance.OnBossDefeated -= _HandleBossDefeated;
        }
    }

    public override string GetTargetDescription()
    {
        string languageText = LanguageManager.Instance.GetLanguageText(_bossLanguageTextID);
        string description = string.Format(LanguageManager.Instance.GetLanguageText("Target defeat boss"), languageText, _targetAmount);

        if (_singleRun)
        {
            description += LanguageManager.Instance.GetLanguageText("Single run suffix");
        }

        return description;
    }

    private void _HandleBossDefeated()
    {
        string bossID = string.Empty;
        switch (InfiniteObjectManager.Instance.CurrentLevelSection)
        {
            case LevelSection.Boss1:
            {
                bossID = "Boss 1";
                break;
            }
            case LevelSection.Boss2:
            {
                bossID = "Boss 2";
                break;
            }
            case LevelSection.Boss3:
            {
                bossID = "Boss 3";
                break;
            }
        }

        // Example: with the ID "Boss 2", a defeat during Boss2 adds one, while a defeat during
        // Boss1 changes nothing.
        if (_bossLanguageTextID == bossID)
        {
            _UpdateProgress(_progress + 1);
        }
    }
}
