/*
 * Single entry point for social features: every call passes straight to an implementation object,
 * which Init creates as the Android one. Achievement reports from that object are re-raised
 * through this class's own event, so listeners subscribe here instead of to the implementation.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class SocialManager : Singleton<SocialManager>
{
    public delegate void SocialEvent(string id, bool succes);

    public event SocialEvent OnAchievementProgressReported;

    private SocialManagerImplementation _implementation;

    public override void Init()
    {
        _implementation = new AndroidSocialManagerImplementation();
        // Init must run before any other member; until then _implementation is null and every call
        // throws NullReferenceException.
        _implementation.OnAchievementProgressReported += _HandleAchievementProgressReported;
    }

    public virtual void AttemptLogin()
    {
        _implementation.AttemptLogin();
    }

    public virtual void SubmitSocialHighscore(int score)
    {
        _implementation.SubmitSocialHighscore(score);
    }

    public virtual void ReportAchievementProgress(string id, double percentage)
    {
        _implementation.ReportAchievementProgress(id, percentage);
    }

    public virtual void ShowLeaderboards()
    {
        _implementation.ShowLeaderboards();
    }

    public virtual void ShowAchievements()
    {
        _implementation.ShowAchievements();
    }

    public virtual bool IsLoggedIn()
    {
        return _implementation.IsLoggedIn();
    }

    public virtual void LogOut()
    {
        _implementation.LogOut();
    }

    public void _HandleAchievementProgressReported(string id, bool succes)
    {
        if (OnAchievementProgressReported != null)
        {
            OnAchievementProgressReported(id, succes);
        }
    }
}
