/*
 * Connects the shared social layer to Google Play Games: the constructor loads the Play Games ID
 * lookup and activates the platform so Social calls reach it. Login queues a callback and starts
 * authentication, and ShowLeaderboards passes itself as that callback when signed out.
 */
using UnityEngine.SocialPlatforms;

public class AndroidSocialManagerImplementation : SocialManagerImplementation
{
    public AndroidSocialManagerImplementation()
    {
        _socialIDsCollection = new GPGSSocialIDsCollection();
        _socialIDsCollection.FillDictionary();

        GooglePlayGames.PlayGamesPlatform.Activate();
    }

    protected override void Login(SocialEvent onComplete)
    {
        // Clearing first drops callbacks queued by an earlier attempt, so only this caller's
        // callback runs on success.
        ClearLoginSuccess();

        OnLoginSuccess += onComplete;
        AttemptLogin();
    }

    public override void ShowLeaderboards()
    {
        if (IsLoggedIn())
        {
            GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI(_socialIDsCollection.GetExternalSocialID("LEADERBOARD_SCORE"));
        }
        else
        {
            Login(ShowLeaderboards);
        }
    }

    public override bool IsLoggedIn()
    {
        return GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated();
    }

    public override void LogOut()
    {
        GooglePlayGames.PlayGamesPlatform.Instance.SignOut();
    }
}
