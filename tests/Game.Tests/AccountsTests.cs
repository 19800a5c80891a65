using System;
using System.Collections.Generic;
using System.IO;
using Example;
using InfiniteRunner.Game;
using Newtonsoft.Json;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Accounts on the game server stand-in, the contests behind them, the Facebook sign-in and the
	/// friends' scores, driven through the example's host as the player would.
	/// </summary>
	public class AccountsTests : IDisposable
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

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("UNITY_RANDOM_SEED", null);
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

		/// <summary>
		/// Registered from contests, the view asks the server for prizes and results; with no
		/// contests file CloudScript answers an error and the view lists no contests behind the
		/// connection-error popup.
		/// </summary>
		[Fact]
		public void RegisteredAccountIsLoggedInAgainAtTheNextStart()
		{
			TestSetup.NewSavePastTutorial();
			GameHost.Start();
			string shown = _RegisterFromContests();
			Assert.True(Singleton<PlayFabServerManager>.Instance.IsLoggedIn());
			Assert.Contains("view ContestView", shown);
			Assert.Contains("HeaderPanel/HeaderText: Connection failure", shown);
			Assert.Contains("There are no new contests at this moment", shown);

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
		public void FacebookLoginFromTheLoginOptionsAsksForTheEmail()
		{
			TestSetup.NewSavePastTutorial();
			GameHost.Start();
			TestSetup.Run("wait 3", "press PlayForPrizesButton HandlePlayForPrizesButtonClicked", "wait 0.5",
				"press LoginOptionsPopup/ContentPanel/FacebookLoginButton HandleFacebookLoginButtonClicked", "wait 1");

			// Logged in with the Facebook account, which shares no email: the game asks for one.
			Assert.True(Singleton<PlayFabServerManager>.Instance.IsLoggedIn());
			Assert.True(TestSetup.IsOpen("EmailPopup"));

			string shown = TestSetup.Run("type EmailPopup/ContentPanel/EmailInputField " + _EMAIL,
				"press EmailPopup/ContentPanel/ButtonsPanel/SubmitButton HandleSubmitEmailButton", "wait 1", "show");
			Assert.Equal(_EMAIL, Singleton<PlayFabServerManager>.Instance.GetCurrentEmail());
			Assert.Contains("view ContestView", shown);
			Assert.DoesNotContain("popup EmailPopup", shown);
		}

		/// <summary>
		/// From the main menu, logs in to Facebook from the friends' scores with the rewarded button
		/// and closes the reward popup; returns the screen with that popup.
		/// </summary>
		private static string _FacebookLoginFromFriendsScores()
		{
			string shown = TestSetup.Run("press HighscoresButton HandleHighscoresButtonClicked", "wait 1",
				"press RewardedFacebookLoginButton HandleFacebookLoginButtonClicked", "wait 1", "show");
			TestSetup.Run("press AlertPopup/ContentPanel/CloseButton HandleCloseButtonClicked", "wait 1");
			return shown;
		}

		/// <summary>
		/// Runs on until the player crashes, then declines the revive.
		/// </summary>
		private static void _CrashAndDeclineRevive()
		{
			for (int i = 0; i < 600 && !TestSetup.IsOpen("RevivePopup"); i++)
			{
				GameHost.Wait(0.1f);
			}
			TestSetup.Run("wait 0.5", "press RevivePopup/ContentPanel/CancelButton HandleCancelButtonClicked", "wait 2");
		}

		[Fact]
		public void FacebookLoginFromTheFriendsScoresPaysItsRewardOnce()
		{
			TestSetup.NewSavePastTutorial();
			GameHost.Start();
			TestSetup.Run("wait 3");
			int coins = DataManager.instance.GetTotalCoins(true);

			Assert.Contains("You've been rewarded 1000 coins", _FacebookLoginFromFriendsScores());
			Assert.Equal(coins + 1000, DataManager.instance.GetTotalCoins(true));

			// The next start keeps the Facebook sign-in: the same account is logged in by itself.
			GameHost.Start();
			string restarted = TestSetup.Run("wait 3", "press HighscoresButton HandleHighscoresButtonClicked", "wait 1", "show");
			Assert.True(Singleton<PlayFabServerManager>.Instance.IsLoggedIn());
			Assert.DoesNotContain("FacebookLoginButton", restarted);
			Assert.Contains("UsernameText: " + Environment.UserName, restarted);
			Assert.Equal(coins + 1000, DataManager.instance.GetTotalCoins(true));

			// Logged out and in again: the friends' scores come at once, with no second reward.
			string shown = TestSetup.Run("press FriendsScoresView/MainMenuButton HandleMainMenuButtonClicked", "wait 1",
				"press SettingsButton HandleSettingsButtonClicked", "wait 1", "press LogoutButton HandleLogoutButtonClicked",
				"press SettingsView/MainMenuButton HandleMainMenuButtonClicked", "wait 1",
				"press HighscoresButton HandleHighscoresButtonClicked", "wait 1",
				"press FacebookLoginButton HandleFacebookLoginButtonClicked", "wait 1", "show");
			Assert.DoesNotContain("popup", shown);
			Assert.Contains("UsernameText: " + Environment.UserName, shown);
			Assert.Equal(coins + 1000, DataManager.instance.GetTotalCoins(true));
		}

		[Fact]
		public void HighScoreOfARunIsKeptByTheServerAndShownInTheFriendsScores()
		{
			Environment.SetEnvironmentVariable("UNITY_RANDOM_SEED", "20");
			TestSetup.NewSavePastTutorial();
			GameHost.Start();
			TestSetup.Run("wait 3");
			_FacebookLoginFromFriendsScores();
			TestSetup.Run("press FriendsScoresView/MainMenuButton HandleMainMenuButtonClicked", "wait 1",
				"press OnScreenPlayButton HandleOnScreenPlayButtonClicked");
			_CrashAndDeclineRevive();
			int score = DataManager.instance.GetScore();

			string shown = TestSetup.Run("press EndGameMissionsView/BottomPanel/NextButton HandleNextButtonClicked", "wait 2",
				"press EndGameScoreView/MainMenuButton HandleMainMenuButtonClicked", "wait 2",
				"press HighscoresButton HandleHighscoresButtonClicked", "wait 1", "show");
			Assert.True(score > 0);
			Assert.Contains("ScoreItem(Clone)/ScoreText: " + score, shown);
			// The list is the server's answer: no retry popup over the local score.
			Assert.DoesNotContain("popup", shown);
		}

		/// <summary>
		/// Writes the operator's contests file: two contests on offer in the game's region ("en"),
		/// ending at endTime; the helmet is won by the account winner (none when null), with a voucher;
		/// the scooter's losers get a voucher of nearly all the weight in their crate.
		/// </summary>
		private static void _WriteContests(DateTime endTime, string winner)
		{
			Dictionary<string, object> helmetWinners = new Dictionary<string, object>();
			if (winner != null)
			{
				helmetWinners[winner] = new { Code = "HELMET-7Q2", DiscountPercentage = 100 };
			}
			object[] contests =
			{
				new { LeaderboardName = "helmet_cup", PriceDescription = "A space helmet", TargetAmount = 1, Price = 100, EndTime = endTime, Winners = helmetWinners },
				new { LeaderboardName = "scooter_cup", PriceDescription = "A space scooter", TargetAmount = 1, Price = 200, EndTime = endTime, Winners = new Dictionary<string, object>(),
					Voucher = new { Code = "SCOOTER-5K1", DiscountPercentage = 20, Weigth = 1000 } }
			};
			File.WriteAllText(Path.Combine(Application.persistentDataPath, "PlayFabContests.json"),
				JsonConvert.SerializeObject(new Dictionary<string, object> { { "contest_en", contests } }));
		}

		/// <summary>
		/// From the contest view, enters the first contest on offer, plays it to a crash past its
		/// target, and comes back to the contest view from the end screens.
		/// </summary>
		private static void _PlayContest()
		{
			TestSetup.Run("press ContestPrizeItem(Clone)/SelectButton[0] HandleSelectButtonClicked");
			_CrashAndDeclineRevive();
			Assert.True(TestSetup.IsOpen("ContestSuccessPopup"));
			TestSetup.Run("press ContestSuccessPopup/ContentPanel/CloseButton HandleCloseButtonClicked", "wait 3",
				"press EndGameMissionsView/BottomPanel/NextButton HandleNextButtonClicked", "wait 2",
				"press EndGameScoreView/CenterPanel/PlayForPrizesButton HandlePlayForPrizesButtonClicked", "wait 2");
		}

		[Fact]
		public void ContestsFromTheFileAreEnteredPlayedSubmittedAndOnceEndedOpenedAsWonAndLost()
		{
			Environment.SetEnvironmentVariable("UNITY_RANDOM_SEED", "20");
			TestSetup.NewSavePastTutorial();
			_WriteContests(DateTime.Now.AddDays(1), null);
			GameHost.Start();
			Assert.Contains("PrizeText: A space helmet", _RegisterFromContests());
			int coins = DataManager.instance.GetTotalCoins(true);

			_PlayContest();
			_PlayContest();
			Assert.Equal(coins - 300, DataManager.instance.GetTotalCoins(true));
			Assert.Contains("PrizeText: A space scooter", GameHost.Show());
			Assert.DoesNotContain("SelectButton/Text", GameHost.Show());

			// Both contests end; the operator names this account the winner of the helmet.
			_WriteContests(DateTime.Now.AddMinutes(-1), Singleton<PlayFabServerManager>.Instance.GetPlayFabId());
			TestSetup.Run("press ContestView/MainMenuButton HandleBackButtonClicked", "wait 1",
				"press PlayForPrizesButton HandlePlayForPrizesButtonClicked", "wait 1",
				"press ContestResultItem(Clone)[0] HandleResultButtonClicked", "wait 1");
			Assert.Contains("popup ContestWonPopup", GameHost.Show());
			Assert.Equal("HELMET-7Q2", Singleton<PlayFabServerManager>.Instance.voucher.Code);

			string shown = TestSetup.Run("press ContestWonPopup/ContentPanel/CloseButton HandleCloseButtonClicked", "wait 1",
				"press ContestResultItem(Clone)[0] HandleResultButtonClicked", "wait 1", "show");
			Assert.Contains("popup ContestLostPopup", shown);
			Assert.Contains("PrizeText: A space scooter", shown);
			Assert.Contains("There are no new results", shown);

			// The lost contest's crate holds the losers' voucher.
			shown = TestSetup.Run("press ContestLostPopup/ContentPanel/ButtonsPanel/OpenButton HandleOpenButtonClicked", "wait 3", "show");
			Assert.Contains(@"VoucherItem/MessageText: Space Scooter\n20% discount code:\n\nSCOOTER-5K1", shown);
		}
	}
}
