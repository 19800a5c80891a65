/*
 * Base social backend built on UnityEngine.Social: subclasses set _socialIDsCollection, choose
 * login and leaderboard behaviour and report login state. Internal IDs are mapped to platform IDs
 * through that collection before scores and achievements are reported. A high score that can't be
 * sent is flagged in DataManager and resent after the next successful login.
 */
using GooglePlayGames;
using InfiniteRunner.Game;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public class SocialManagerImplementation
{
    protected delegate void SocialEvent();
    public delegate void SocialImplementationEvent(string id, bool succes);

    public event SocialImplementationEvent OnAchievementProgressReported;

    protected event SocialEvent OnLoginSuccess;

    protected SocialIDsCollection _socialIDsCollection;

    public SocialManagerImplementation()
    {
    }

    protected virtual void ClearLoginSuccess()
    {
        OnLoginSuccess = null;
    }

    protected virtual void Login(SocialEvent onComplete)
    {
    }

    /// <summary>
    /// In the authenticate callback, success resends a flagged high score, resets the run's
    /// achievements and fires the queued login callbacks; queued callbacks are dropped on failure
    /// too.
    /// </summary>
    public virtual void AttemptLogin()
    {
        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                if (DataManager.instance.GetShouldSubmitHighScoreToSocial())
                {
                    SubmitSocialHighscore(DataManager.instance.GetHighScore());
                }
                Singleton<AchievementsManager>.Instance.ResetCurrentAchievementsForNewRun(false);

                if (OnLoginSuccess != null)
                {
                    OnLoginSuccess();
                }
            }
            ClearLoginSuccess();
        });
    }

    public virtual void SubmitSocialHighscore(int score)
    {
        if (!IsLoggedIn())
        {
            DataManager.instance.SetShouldSubmitHighScoreToSocial(true);
            return;
        }

        // The flag becomes the inverse of success, so a failed report is retried at the next
        // login.
        Social.ReportScore(
            score,
            _socialIDsCollection.GetExternalSocialID("LEADERBOARD_SCORE"),
            (bool success) =>
            {
                DataManager.instance.SetShouldSubmitHighScoreToSocial(!success);
            }
        );
    }

    public virtual void ReportAchievementProgress(string id, double percentage)
    {
        // Values below 1, such as 0.5, are not sent to the platform.
        if (IsLoggedIn() && percentage >= 1)
        {
            Social.ReportProgress(
                _socialIDsCollection.GetExternalSocialID(id),
                percentage,
                (bool success) =>
                {

                }
            );
        }

        // Listeners hear of every call, with the login state as the flag, whether or not anything
        // was sent.
        if (OnAchievementProgressReported != null)
        {
            OnAchievementProgressReported(id, IsLoggedIn());
        }
    }

    public virtual void ShowLeaderboards()
    {
    }

    /// <summary>
    /// When signed out, passes itself to Login as the callback to retry after login.
    /// </summary>
    public virtual void ShowAchievements()
    {
        if (IsLoggedIn())
        {
            Social.ShowAchievementsUI();
        }
        else
        {
            Login(ShowAchievements);
        }
    }

    /// <summary>
    /// With this default the player counts as signed out, so SubmitSocialHighscore only sets the
    /// resend flag.
    /// </summary>
    public virtual bool IsLoggedIn()
    {
        return false;
    }

    public virtual void LogOut()
    {
    }
}
