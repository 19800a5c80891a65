/// <summary>
/// Social backend for the editor: it loads the editor ID lookup and overrides login, score
/// submission, achievement reporting and both UI calls with empty bodies, so they do nothing, while
/// IsLoggedIn and LogOut keep the base behaviour.
/// </summary>
public class EditorSocialManagerImplementation : SocialManagerImplementation
{
    public EditorSocialManagerImplementation()
    {
        _socialIDsCollection = new EditorSocialIDsCollection();
        _socialIDsCollection.FillDictionary();
    }

    public override void AttemptLogin()
    {
    }

    public override void SubmitSocialHighscore(int score)
    {
    }

    public override void ReportAchievementProgress(string id, double percentage)
    {
    }

    public override void ShowLeaderboards()
    {
    }

    public override void ShowAchievements()
    {
    }
}
