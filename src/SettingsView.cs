/*
 * Settings screen. _Init finds the checkmarks, logout button, language icons and version label
 * once, and writes the version. Show syncs each checkmark with the audio and notification
 * managers, shows the icon of the current language, and shows logout only while logged in. Each
 * toggle handler flips the setting in its manager and then updates its checkmark; the other
 * handlers move to other views or call into managers.
 */
using UnityEngine;
using UnityEngine.UI;
using InfiniteRunner.Game;

public class SettingsView : View {
    private GameObject _soundEffectsCheckmark;
    private GameObject _musicCheckmark;
    private GameObject _notificationsCheckmark;
    private GameObject _logoutButton;
    private Transform _languageIconsPanel;
    private Text _versionText;

    protected override void _Init() {
        base._Init();

        _soundEffectsCheckmark = transform.Find("CenterPanel/ButtonsPanel/SoundEffectsButton/Checkbox/Checkmark").gameObject;
        _musicCheckmark = transform.Find("CenterPanel/ButtonsPanel/MusicButton/Checkbox/Checkmark").gameObject;
        _notificationsCheckmark = transform.Find("CenterPanel/ButtonsPanel/NotificationsButton/Checkbox/Checkmark").gameObject;
        _logoutButton = transform.Find("CenterPanel/ButtonsPanel/LogoutButton").gameObject;
        _languageIconsPanel = transform.Find("CenterPanel/ButtonsPanel/LanguageSelectButton/IconsPanel");
        _versionText = transform.Find("BottomPanel/VersionText").GetComponent<Text>();
        // The version does not change at runtime, so it is written once here instead of on each
        // Show.
        _versionText.text = "v" + Application.version;
    }

    public override void Show() {
        base.Show();
        gameObject.SetActive(true);
        _ShowLanguageIcon();
        _soundEffectsCheckmark.SetActive(AudioManager.instance.soundEffectsOn);
        _musicCheckmark.SetActive(AudioManager.instance.musicOn);
        _notificationsCheckmark.SetActive(NotificationManager.Instance.notificationsEnabled);
        _logoutButton.SetActive(PlayFabServerManager.Instance.IsLoggedIn());
        ViewsManager.Instance.EnableInteraction();
    }

    public override void GoBack() {
        ViewsManager.Instance.ShowView(MAIN_MENU_VIEW);
    }

    /// <summary>
    /// An icon is shown when its name contains the current language name, so icon names must
    /// include that name. If several icons match, all are shown; if none match, none are.
    /// </summary>
    private void _ShowLanguageIcon() {
        for (int i = 0; i < _languageIconsPanel.childCount; i++) {
            GameObject icon = _languageIconsPanel.GetChild(i).gameObject;
            icon.SetActive(icon.name.Contains(LanguageManager.Instance.currentLanguageName));
        }
    }

    #region Click Events

    /// <summary>
    /// Virtual, unlike the other handlers, so a subclass can redirect the main menu button; GoBack
    /// performs the same navigation.
    /// </summary>
    public virtual void HandleMainMenuButtonClicked() {
        ViewsManager.Instance.ShowView(MAIN_MENU_VIEW);
    }
    
    public void HandleLanguageSelectButtonClicked() {
        ViewsManager.Instance.ShowView(LANGUAGE_SELECT_VIEW);
    }

    public void HandleSoundEffectsButtonClicked() {
        // The checkmark is read back from the manager after the toggle, so it shows the state the
        // manager actually holds.
        AudioManager.instance.ToggleSoundEffects(!AudioManager.instance.soundEffectsOn);
        _soundEffectsCheckmark.SetActive(AudioManager.instance.soundEffectsOn);
    }

    public void HandleMusicButtonClicked() {
        AudioManager.instance.ToggleMusic(!AudioManager.instance.musicOn);
        _musicCheckmark.SetActive(AudioManager.instance.musicOn);
    }

    public void HandleNotificationsButtonClicked() {
        // Unlike the audio toggles, this checkmark uses the requested value instead of reading the
        // manager back.
        bool enableNotifications = !NotificationManager.Instance.notificationsEnabled;
        NotificationManager.Instance.EnableNotifications(enableNotifications);
        _notificationsCheckmark.SetActive(enableNotifications);
    }

    public void HandleAchievementsButtonClicked() {
        SocialManager.Instance.ShowAchievements();
    }

    public void HandleInformationButtonClicked() {
        ViewsManager.Instance.ShowView(INFORMATION_VIEW);
    }

    public void HandleLogoutButtonClicked() {
        PlayFabServerManager.Instance.Logout();
        // The button is hidden at once instead of waiting for the next Show.
        _logoutButton.SetActive(false);
    }

    public void HandleResetTutorialButtonClicked() {
        // Both resets run before the view change, so the main menu opens with the tutorial already
        // flagged as not completed.
        DataManager.instance.SetTutorialCompleted(false);
        InfiniteObjectManager.Instance.ResetValues(true);
        ViewsManager.Instance.ShowView(MAIN_MENU_VIEW);
    }

    public void HandleLevelSelectButtonClicked() {
        ViewsManager.Instance.ShowView(LEVEL_SELECT_VIEW);
    }
    #endregion
}
