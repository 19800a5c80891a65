using Example;
using PlayFab;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Accounts on the game server stand-in, the contests behind them and the Facebook sign-in,
	/// driven through the example's host as the player would.
	/// </summary>
	public class AccountsTests
	{
		private const string _EMAIL = "rider@example.org";
		private const string _PASSWORD = "secret1";

		/// <summary>
		/// Once the main menu is up, opens contests (logged out: the login options) and registers.
		/// </summary>
		private static string _RegisterFromContests()
		{
			return TestSetup.Run(
				"wait 3",
				"press PlayForPrizesButton HandlePlayForPrizesButtonClicked",
				"wait 0.5",
				"press LoginOptionsPopup/ContentPanel/RegisterButton HandleRegisterButtonClicked",
				"wait 0.5",
				"type RegisterPopup/ContentPanel/UsernameInputField rider",
				"type RegisterPopup/ContentPanel/EmailInputField " + _EMAIL,
				"type RegisterPopup/ContentPanel/PasswordInputField " + _PASSWORD,
				"type RegisterPopup/ContentPanel/RepeatPasswordInputField " + _PASSWORD,
				"press RegisterPopup/ContentPanel/SexPanel/MaleButton HandleMaleButtonClicked",
				"type RegisterPopup/ContentPanel/AgeInputField 30",
				"press RegisterPopup/ContentPanel/ButtonsPanel/SubmitButton HandleSubmitButtonClicked",
				"wait 1",
				"show");
		}

		/// <summary>
		/// Logs out in the settings and opens the login popup from contests.
		/// </summary>
		private static void _LogOutAndOpenLogin()
		{
			TestSetup.Run(
				"press AlertPopup/ContentPanel/CloseButton HandleCloseButtonClicked",
				"wait 0.5",
				"press ContestView/MainMenuButton HandleBackButtonClicked",
				"press SettingsButton HandleSettingsButtonClicked",
				"press LogoutButton HandleLogoutButtonClicked",
				"press SettingsView/MainMenuButton HandleMainMenuButtonClicked",
				"wait 0.5",
				"press PlayForPrizesButton HandlePlayForPrizesButtonClicked",
				"wait 0.5",
				"press LoginOptionsPopup/ContentPanel/LoginButton HandleLoginButtonClicked",
				"wait 0.5");
		}

		[Fact]
		public void RegisteredAccountIsLoggedInAgainAtTheNextStart()
		{
			TestSetup.NewSavePastTutorial();
			GameHost.Start();
			_RegisterFromContests();
			Assert.True(Singleton<PlayFabServerManager>.Instance.IsLoggedIn());

			// The next start logs in by email with the saved login method and password.
			GameHost.Start();
			GameHost.Wait(3f);

			Assert.True(Singleton<PlayFabServerManager>.Instance.IsLoggedIn());
			Assert.Equal("rider", Singleton<PlayFabServerManager>.Instance.GetCurrentName());
			Assert.Equal(_EMAIL, Singleton<PlayFabServerManager>.Instance.GetCurrentEmail());
		}

		[Fact]
		public void WrongPasswordIsRefusedAndTheRightOneLogsIn()
		{
			TestSetup.NewSavePastTutorial();
			GameHost.Start();
			_RegisterFromContests();
			_LogOutAndOpenLogin();
			Assert.False(Singleton<PlayFabServerManager>.Instance.IsLoggedIn());

			string refused = TestSetup.Run(
				"type LoginPopup/ContentPanel/UsernameInputField " + _EMAIL,
				"type LoginPopup/ContentPanel/PasswordInputField wrong12",
				"press LoginPopup/ContentPanel/ButtonsPanel/SubmitButton HandleSubmitButtonClicked",
				"wait 0.5",
				"show");
			Assert.Contains("HeaderPanel/HeaderText: Invalid login", refused);
			Assert.False(Singleton<PlayFabServerManager>.Instance.IsLoggedIn());

			TestSetup.Run(
				"press AlertPopup/ContentPanel/CloseButton HandleCloseButtonClicked",
				"wait 0.5",
				"type LoginPopup/ContentPanel/PasswordInputField " + _PASSWORD,
				"press LoginPopup/ContentPanel/ButtonsPanel/SubmitButton HandleSubmitButtonClicked",
				"wait 1");
			Assert.True(Singleton<PlayFabServerManager>.Instance.IsLoggedIn());
		}

		[Fact]
		public void ContestsLoggedInEndInTheConnectionErrorPopup()
		{
			TestSetup.NewSavePastTutorial();
			GameHost.Start();

			string shown = _RegisterFromContests();

			// Logged in, the view asks the server for prizes and results; CloudScript answers an
			// error and the view lists no contests behind the connection-error popup.
			Assert.Contains("view ContestView", shown);
			Assert.Contains("popup AlertPopup", shown);
			Assert.Contains("HeaderPanel/HeaderText: Connection failure", shown);
			Assert.Contains("There are no new contests at this moment", shown);
			Assert.DoesNotContain("popup LoginOptionsPopup", shown);
		}

		[Fact]
		public void FacebookLoginReportsCancelled()
		{
			TestSetup.NewSavePastTutorial();
			GameHost.Start();
			PlayFabErrorCode? reported = null;
			TestSetup.Run(
				"wait 3",
				"press PlayForPrizesButton HandlePlayForPrizesButtonClicked",
				"wait 0.5");
			Singleton<FacebookManager>.Instance.OnAddReadPermissions += errorCode => reported = errorCode;

			string shown = TestSetup.Run(
				"press LoginOptionsPopup/ContentPanel/FacebookLoginButton HandleFacebookLoginButtonClicked",
				"wait 0.5",
				"show");

			Assert.Equal(PlayFabErrorCode.FacebookCancelled, reported);
			// A cancelled login keeps the login options open, with no alert.
			Assert.Contains("popup LoginOptionsPopup", shown);
			Assert.DoesNotContain("popup AlertPopup", shown);
			Assert.False(Singleton<FacebookManager>.Instance.IsLoggedIn());
		}
	}
}
