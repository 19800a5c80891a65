using Example;
using InfiniteRunner.Game;
using InfiniteRunner.Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The core run: the tutorial, a run that ends on an obstacle, a revive.
	/// </summary>
	public class RunTests : System.IDisposable
	{
		public void Dispose()
		{
			System.Environment.SetEnvironmentVariable("UNITY_RANDOM_SEED", null);
		}

		/// <summary>
		/// Starts the game from the menu and taps through the tutorial's opening dialog.
		/// </summary>
		static void StartTutorial()
		{
			TestSetup.NewSaveFolder();
			GameHost.Start();
			TestSetup.Run("wait 3", "press OnScreenPlayButton HandleOnScreenPlayButtonClicked", "wait 3");
			for (int i = 0; i < 17; i++)
			{
				TestSetup.Run("tap", "wait 0.1");
			}
		}

		/// <summary>
		/// A first start of a player who has finished the tutorial, with the level's blocks drawn
		/// from a fixed seed; then a run from the menu that swipes into the coins of the left
		/// lane and crashes into a wall (level 1 opens with the "Lanes" block).
		/// </summary>
		static void RunIntoWall()
		{
			TestSetup.NewSavePastTutorial();
			GameHost.Start();
			Random.InitState(31);
			TestSetup.Run("wait 3", "press OnScreenPlayButton HandleOnScreenPlayButtonClicked", "wait 5", "swipe left", "wait 2.05", "swipe right", "swipe right", "wait 4");
		}

		/// <summary>
		/// A run begins by leaving the exit portal at the track's start: the camera leaves its
		/// start pose to follow the player, the speed grows with the distance run, and the boss,
		/// with nothing to say, rides away.
		/// </summary>
		[Fact]
		public void RunStartsThroughTheExitPortalThenTheCameraFollowsAndTheSpeedGrows()
		{
			TestSetup.NewSavePastTutorial();
			GameHost.Start();
			TestSetup.Run("wait 3", "press OnScreenPlayButton HandleOnScreenPlayButtonClicked", "wait 4");

			float playerZ = PlayerController.instance.transform.position.z;
			Assert.InRange(CameraController.Instance.transform.position.z, playerZ - 6.5f, playerZ - 5.5f);
			Assert.True(PlayerController.instance.ForwardSpeed > 10.1f);
			Assert.True(BossController.Instance.transform.position.z > playerZ + 20f);
		}

		[Fact]
		public void TutorialStepsLeadToItsEndAndItIsSavedAsCompleted()
		{
			StartTutorial();
			TestSetup.Run("wait 6.6", "swipe up", "wait 3", "swipe down", "wait 2.3", "swipe left");
			// The lane-change hint clears once the swipe reaches the target lane.
			Assert.Equal(TutorialAction.Left, TutorialIndicatorUI.instance.currentAction);
			Assert.False(TutorialIndicatorUI.instance.transform.GetChild(0).gameObject.activeSelf);
			TestSetup.Run("wait 2.7", "swipe right", "wait 0.3", "swipe right", "wait 2.8", "doubletap", "wait 3");

			Assert.Equal(TutorialAction.Completed, TutorialIndicatorUI.instance.currentAction);
			Assert.False(GameManager.instance.tutorialOn);
			Assert.True(DataManager.instance.GetLevelCoins(true) > 0);
			Assert.Empty(EngineHost.Exceptions);

			GameHost.Start();
			TestSetup.Run("wait 3");
			Assert.True(DataManager.instance.GetTutorialCompleted());
			Assert.False(GameManager.instance.tutorialOn);
		}

		[Fact]
		public void CrashInTheTutorialSendsThePlayerBackToTheCheckpoint()
		{
			StartTutorial();
			// No jump over the first barrier.
			TestSetup.Run("wait 8");

			Assert.True(GameManager.instance.tutorialOn);
			Assert.True(GameManager.instance.IsGameActive());
			Assert.Equal(GameManager.instance.TutorialCheckpoint.z, PlayerController.instance.transform.position.z, 1);
			Assert.DoesNotContain("popup RevivePopup", GameHost.Show());
		}

		[Fact]
		public void RunEndsOnAnObstacleAndItsCoinsAreAddedToTheSavedTotal()
		{
			RunIntoWall();
			int coins = DataManager.instance.GetLevelCoins(true);
			int totalBefore = DataManager.instance.GetTotalCoins(true);
			Assert.True(coins > 0);
			Assert.False(GameManager.instance.IsGameActive());
			Assert.Contains("popup RevivePopup", GameHost.Show());

			TestSetup.Run("press RevivePopup/ContentPanel/CancelButton HandleCancelButtonClicked", "wait 1");
			int score = DataManager.instance.GetScore();
			Assert.StartsWith("view EndGameMissionsView", GameHost.Show());
			Assert.Equal(totalBefore + coins, DataManager.instance.GetTotalCoins(true));

			TestSetup.Run("press EndGameMissionsView/BottomPanel/NextButton HandleNextButtonClicked", "wait 2");
			string screen = GameHost.Show();
			Assert.StartsWith("view EndGameScoreView", screen);
			Assert.Contains("ScoreValueText: " + score + "\n", screen.Replace("\r", ""));
			Assert.Contains("CoinsPanel/CoinsText: " + coins + "\n", screen.Replace("\r", ""));
			Assert.Contains("New highscore!", screen);

			// A second start keeps the coins, the high score and the play count.
			GameHost.Start();
			TestSetup.Run("wait 3");
			Assert.Equal(totalBefore + coins, DataManager.instance.GetTotalCoins(true));
			Assert.Equal(score, DataManager.instance.GetHighScore());
			Assert.Equal(1, global::PlayerPrefs.GetInt("PlayCount", 0));
		}

		[Fact]
		public void PaidReviveContinuesTheSameRun()
		{
			RunIntoWall();
			int coins = DataManager.instance.GetLevelCoins(true);
			int score = DataManager.instance.GetScore();
			int revives = DataManager.instance.GetTotalCoins(false);

			TestSetup.Run("press RevivePopup/ContentPanel/ConfirmButton HandleConfirmButtonClicked", "wait 1.5");
			Assert.True(GameManager.instance.IsGameActive());
			Assert.Equal(revives - 1, DataManager.instance.GetTotalCoins(false));
			// The run's own music plays on, not the shop's.
			Assert.Equal(BackgroundMusic.Normal, typeof(AudioManager).GetField("_currentMusic", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(AudioManager.instance));

			// Once running again, a double tap spends a shield.
			int shields = DataManager.instance.GetConsumableAmount("Shield");
			TestSetup.Run("doubletap", "wait 1");
			Assert.Equal(shields - 1, DataManager.instance.GetConsumableAmount("Shield"));
			Assert.True(PowerupsManager.Instance.IsPowerupActive(PowerupTypes.Shield));
			Assert.True(GameManager.instance.IsGameActive());
			Assert.True(DataManager.instance.GetScore() > score);
			Assert.Equal(coins, DataManager.instance.GetLevelCoins(true));
			Assert.Empty(EngineHost.Exceptions);
		}

		/// <summary>
		/// The revive sets the player down just above the road, where it lands: a jump after it
		/// comes down again (seed 39: the high jump booster is taken, then the run ends at a wall).
		/// </summary>
		[Fact]
		public void AJumpAfterAReviveComesDownOnTheRoad()
		{
			System.Environment.SetEnvironmentVariable("UNITY_RANDOM_SEED", "39");
			TestSetup.NewSavePastTutorial();
			GameHost.Start();
			TestSetup.Run("wait 4", "press OnScreenPlayButton HandleOnScreenPlayButtonClicked", "wait 7.4", "swipe down", "wait 1", "swipe right", "wait 0.3", "swipe right", "wait 9.2");
			TestSetup.Run("press RevivePopup/ContentPanel/ConfirmButton HandleConfirmButtonClicked", "wait 4", "swipe up", "wait 1.5");

			Assert.True(GameManager.instance.IsGameActive());
			Assert.True(PlayerController.instance.transform.position.y < 0.1f);
		}
	}
}
