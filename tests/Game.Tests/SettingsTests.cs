/*
 * Drives the settings screen with the same press commands a player's taps would cause, then starts
 * the game again on the same save folder to check that each choice was saved. Each test begins
 * with TestSetup.NewSaveFolder, so no setting carries over from another test. StartGame waits 4
 * seconds after a start so the menu is up before the first press. The local Run fails a test at
 * the first command whose output is anything but its own echo.
 */
using Example;
using InfiniteRunner.Game;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Languages and settings, through the settings screen as the player reaches it.
	/// </summary>
	public class SettingsTests
	{
		static void StartGame()
		{
			GameHost.Start();
			GameHost.Wait(4);
		}

		/// <summary>
		/// Unlike TestSetup.Run, which gathers and returns the output, this checks each line as it
		/// runs, so a failing press stops the test at that line.
		/// </summary>
		static void Run(params string[] lines)
		{
			foreach (string line in lines)
			{
				// A press prints nothing unless it fails (no such object or method, or it threw).
				Assert.Equal("> " + line + System.Environment.NewLine, GameHost.Execute(line));
			}
		}

		[Fact]
		public void PickingALanguageChangesTheTextsAndLastsToTheNextStart()
		{
			TestSetup.NewSaveFolder();
			StartGame();

			Run("press TutorialSettingsButton HandleSettingsButtonClicked",
				"press LanguageSelectButton HandleLanguageSelectButtonClicked",
				"press FrenchButton HandleItemClicked");
			Assert.Contains("FrenchButton/Text: FRANÇAIS", GameHost.Show());
			Run("press BackButton HandleBackButtonClicked");
			Assert.Contains("MusicButton/Text: Musique", GameHost.Show());
			Run("press MainMenuButton HandleMainMenuButtonClicked");
			Assert.Contains("TapToPlayText: Touchez pour jouer !", GameHost.Show());
			// The hero's name and outfit in a table that once keyed them under another name.
			Singleton<ViewsManager>.Instance.ShowView(View.CHARACTER_SELECT_VIEW);
			Assert.Contains("CharacterNameText: Jalbetia", GameHost.Show());
			Assert.Contains("OutfitNameText: Chemise Space Scooter", GameHost.Show());
			// The dialogs too, though none has been shown yet.
			Run("press MainMenuButton HandleMainMenuButtonClicked",
				"press OnScreenPlayButton HandleOnScreenPlayButtonClicked");
			GameHost.Wait(3);
			Assert.Contains("DialogText: Bienvenue", GameHost.Show());

			// No new save folder is made before this start, so the language can only come back
			// from what was saved.
			StartGame();

			Assert.Equal("French", Singleton<LanguageManager>.Instance.currentLanguageName);
			Assert.Contains("TapToPlayText: Touchez pour jouer !", GameHost.Show());
			Assert.Empty(EngineHost.Exceptions);
		}

		[Fact]
		public void MusicSoundAndNotificationsTogglesLastToTheNextStart()
		{
			TestSetup.NewSaveFolder();
			StartGame();
			Run("press TutorialSettingsButton HandleSettingsButtonClicked",
				"press MusicButton HandleMusicButtonClicked",
				"press SoundEffectsButton HandleSoundEffectsButtonClicked",
				"press NotificationsButton HandleNotificationsButtonClicked");
			// Only the music checkmark is checked here; the sound and notification toggles are
			// checked after the restart.
			Assert.False(GameHost.FindObject("MusicButton/Checkbox/Checkmark").activeSelf);

			// A start on the same folder, so the three off states must be read back from the save.
			StartGame();
			Run("press TutorialSettingsButton HandleSettingsButtonClicked");

			Assert.False(AudioManager.instance.musicOn);
			Assert.False(AudioManager.instance.soundEffectsOn);
			Assert.False(NotificationManager.Instance.notificationsEnabled);
			Assert.False(GameHost.FindObject("MusicButton/Checkbox/Checkmark").activeSelf);
			Assert.False(GameHost.FindObject("NotificationsButton/Checkbox/Checkmark").activeSelf);
			// A second press turns music on again, so the button flips the setting rather than
			// only clearing it.
			Run("press MusicButton HandleMusicButtonClicked");
			Assert.True(AudioManager.instance.musicOn);
			Assert.True(GameHost.FindObject("MusicButton/Checkbox/Checkmark").activeSelf);
		}

		[Fact]
		public void LogoutEndsTheSessionAndTheNextStartStaysLoggedOut()
		{
			TestSetup.NewSaveFolder();
			StartGame();
			// As the register popup submits it.
			PlayFabServerManager.Instance.RegisterPlayFabUser("runner", "runner@mail.example", "secret1", "male", 30, true);
			// Gives the registration a second of game time before the restart.
			GameHost.Wait(1);
			StartGame();
			Run("press TutorialSettingsButton HandleSettingsButtonClicked");
			// The logout button is shown only while logged in, as the check after logout shows, so
			// the login outlived the restart.
			Assert.True(GameHost.FindObject("LogoutButton").activeInHierarchy);

			Run("press LogoutButton HandleLogoutButtonClicked");
			Assert.False(GameHost.FindObject("LogoutButton").activeInHierarchy);
			Assert.False(PlayFabServerManager.Instance.IsLoggedIn());

			// A third start on the same folder shows the logout was saved too.
			StartGame();
			Assert.False(PlayFabServerManager.Instance.IsLoggedIn());
		}

		[Fact]
		public void ResetTutorialMakesTheNextRunTheTutorial()
		{
			TestSetup.NewSaveFolder();
			StartGame();
			// The flag is set straight through DataManager, and the restart that follows applies
			// it.
			DataManager.instance.SetTutorialCompleted(true);
			StartGame();
			Assert.False(GameManager.instance.tutorialOn);

			// Past the tutorial this test presses SettingsButton, not the TutorialSettingsButton
			// the other tests use.
			Run("press SettingsButton HandleSettingsButtonClicked",
				"press ResetTutorialButton HandleResetTutorialButtonClicked");
			Assert.StartsWith("view MainMenuView", GameHost.Show());
			Run("press OnScreenPlayButton HandleOnScreenPlayButtonClicked");
			// One second is enough for the reset to make the run the tutorial.
			GameHost.Wait(1);

			Assert.True(GameManager.instance.tutorialOn);
			Assert.Equal(LevelSection.Tutorial, Singleton<InfiniteObjectManager>.Instance.CurrentLevelSection);
			Assert.False(DataManager.instance.GetTutorialCompleted());
			Assert.Empty(EngineHost.Exceptions);
		}
	}
}
