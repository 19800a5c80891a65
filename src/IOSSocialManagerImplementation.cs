/*
 * Game Center backend of the social layer: the constructor loads the Game Center ID lookup and
 * turns on the built-in banner for completed achievements. Login here does not authenticate; it
 * shows a localized alert, so ShowLeaderboards and ShowAchievements called while signed out only
 * show that alert.
 */
using UnityEngine.SocialPlatforms.GameCenter;

public class IOSSocialManagerImplementation : SocialManagerImplementation
{
    public IOSSocialManagerImplementation()
    {
        _socialIDsCollection = new GCSocialIDsCollection();
        _socialIDsCollection.FillDictionary();

        GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);
    }

    protected override void Login(SocialEvent onComplete)
    {
        string title = Singleton<LanguageManager>.Instance.GetLanguageText("Game Center log in popup title");
        string message = Singleton<LanguageManager>.Instance.GetLanguageText("Game Center log in popup message");
        string okButton = Singleton<LanguageManager>.Instance.GetLanguageText("OK");

        // GetPopupInstance hooks the popup manager's handlers before Open, so overlay and topmost
        // tracking follow this alert.
        AlertPopup alertPopup = Singleton<PopupsManager>.Instance.GetPopupInstance("AlertPopup") as AlertPopup;
        alertPopup.SetAlertPopupContent(title, message, okButton);
        alertPopup.Open(false);
    }

    public override void ShowLeaderboards()
    {
        if (IsLoggedIn())
        {
            UnityEngine.Social.ShowLeaderboardUI();
        }
        else
        {
            Login(ShowLeaderboards);
        }
    }

    public override bool IsLoggedIn()
    {
        return UnityEngine.Social.localUser.authenticated;
    }
}
