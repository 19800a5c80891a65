using System;
using Example;
using InfiniteRunner.Game;
using InfiniteRunner.InfiniteObjects;
using InfiniteRunner.Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Power-ups, letters, trophies, missiles and start-of-run boosts in a run; pause, resume,
	/// restart and quit. Each test starts after the tutorial (a saved "TutorialCompleted") with a
	/// fixed random seed, so the track is the same every time.
	/// </summary>
	public class PowerupsTests : IDisposable
	{
		public void Dispose()
		{
			Environment.SetEnvironmentVariable("UNITY_RANDOM_SEED", null);
		}

		/// <summary>
		/// Starts the game with the tutorial done and the given stored boosts, and starts a run.
		/// </summary>
		static void StartRun(int headstarts = 0, int scoreTriplers = 0)
		{
			Environment.SetEnvironmentVariable("UNITY_RANDOM_SEED", "1");
			TestSetup.NewSavePastTutorial();
			global::PlayerPrefs.SetInt("HeadstartAmount", headstarts);
			global::PlayerPrefs.SetInt("ScoreTriplerAmount", scoreTriplers);
			global::PlayerPrefs.Save();
			GameHost.Start();
			GameHost.Wait(3f);
			GameHost.Execute("press OnScreenPlayButton HandleOnScreenPlayButtonClicked");
			GameHost.Wait(1.6f);
		}

		/// <summary>
		/// Puts a pooled pickup (or block variant) on the track in the centre lane, ahead of the
		/// player, as a block variant's holder would.
		/// </summary>
		static GameObject PlaceAhead(string resourcePath, float distance)
		{
			GameObject instance = ResourcesManager.Instance.GetResourceInstance(resourcePath);
			instance.transform.position = new Vector3(0f, 0.5f, PlayerController.instance.transform.position.z + distance);
			return instance;
		}

		static float PlayerHeight
		{
			get { return PlayerController.instance.transform.position.y; }
		}

		[Fact]
		public void BoostPickupFliesOverTheTrackCollectsItsCoinTrailAndLandsWhenItEnds()
		{
			StartRun();
			PlaceAhead("Prefabs/Pickups/Raket", 3f);
			GameHost.Wait(3f);

			Assert.True(PowerupsManager.Instance.IsPowerupActive(PowerupTypes.Boost));
			Assert.True(PlayerHeight > 3.5f);
			Assert.Contains("ActivePowerupsPanel/BoostItem/PowerupIcon/Name: Rocket Booster", GameHost.Show());

			// A shield for the obstacle just past the landing.
			GameHost.Execute("doubletap");
			GameHost.Wait(8f);

			Assert.False(PowerupsManager.Instance.IsPowerupActive(PowerupTypes.Boost));
			Assert.True(PlayerHeight < 0.1f);
			Assert.True(DataManager.instance.GetLevelCoins(true) > 0);
			string screen = GameHost.Show();
			Assert.DoesNotContain("BoostItem", screen);
			Assert.DoesNotContain("RevivePopup", screen);
			Assert.True(EngineHost.Exceptions.Count == 0, string.Join("\n", EngineHost.Exceptions));
		}

		/// <summary>
		/// The second block's letters, laid before the word was complete, are collected after it.
		/// </summary>
		[Fact]
		public void CollectingTheRunsWordTurnsOnTheScoreDoublerForItsDuration()
		{
			StartRun();
			PlaceAhead("BlockVariants/Level1/Pickups3", 10f).GetComponent<BlockVariant>().CreatePrefabInstances();
			GameObject later = PlaceAhead("BlockVariants/Level1/Pickups3", 30f);
			later.GetComponent<BlockVariant>().CreatePrefabInstances();
			GameHost.Wait(3f);

			Assert.True(CollectableCoinsManager.instance.fullCollect);
			Assert.Contains("MultiplierText: x02", GameHost.Show());

			GameHost.Wait(7f);

			Assert.Empty(later.GetComponentsInChildren<CollectLetter>());
			Assert.Contains("MultiplierText: x01", GameHost.Show());
			Assert.True(EngineHost.Exceptions.Count == 0, string.Join("\n", EngineHost.Exceptions));
		}

		[Fact]
		public void CrateAndTrophyPickedUpInARunAreCounted()
		{
			StartRun();
			PlaceAhead("Prefabs/Pickups/SurpriseCrate", 3f);
			PlaceAhead("Prefabs/Pickups/TrofeeScooter", 6f);
			GameHost.Wait(1.5f);

			Assert.Equal(1, DataManager.instance.GetConsumableAmount("Surprise crate"));
			Assert.Contains("WeeklyChallengeProgressItem/ProgressText: 1/20", GameHost.Show());
		}

		/// <summary>
		/// A boss's missile fired at the player: a shield takes the first, the second ends the run;
		/// only that one counts for the achievement.
		/// </summary>
		[Fact]
		public void OnlyAMissileThatEndsTheRunCountsForTheMissileAchievement()
		{
			StartRun();
			GameHost.Execute("doubletap");
			PlaceAhead("Prefabs/Missile", 12f).GetComponent<Missile>().Fire(20f);
			GameHost.Wait(1f);
			Assert.True(GameManager.instance.IsGameActive());
			Assert.Equal(0, global::PlayerPrefs.GetInt("ACHIEVEMENT_GAME_OVER_BY_MISSILE_1_PROGRESS", 0));

			GameHost.Wait(14f);
			Assert.False(PowerupsManager.Instance.IsPowerupActive(PowerupTypes.Shield));
			PlaceAhead("Prefabs/Missile", 12f).GetComponent<Missile>().Fire(20f);
			GameHost.Wait(1f);
			Assert.False(GameManager.instance.IsGameActive());
			Assert.Equal(1, global::PlayerPrefs.GetInt("ACHIEVEMENT_GAME_OVER_BY_MISSILE_1_PROGRESS", 0));
		}

		[Fact]
		public void HeadstartAndScoreTriplerAtTheStartEachUseOneStoredItem()
		{
			StartRun(1, 1);
			Assert.Contains("HeadstartItem/Button/AmountText: 1", GameHost.Show());

			GameHost.Execute("press HeadstartItem/Button HandleButtonClicked");
			GameHost.Execute("press ScoreTriplerItem/Button HandleButtonClicked");
			GameHost.Wait(2f);

			string screen = GameHost.Show();
			Assert.Contains("MultiplierText: x04", screen);
			Assert.Contains("HeadstartItem/Button/AmountText: 0", screen);
			Assert.Contains("ScoreTriplerItem/Button/AmountText: 0", screen);
			Assert.True(PlayerHeight > 3.5f);
			// Used up: the button takes no second click.
			Assert.Contains("takes no click", GameHost.Execute("press HeadstartItem/Button HandleButtonClicked"));

			GameHost.Wait(8f);

			// Landed on the safe block, still running.
			Assert.True(PlayerHeight < 0.1f);
			Assert.True(GameManager.instance.IsGameActive());
			Assert.Equal(0, DataManager.instance.GetConsumableAmount("Headstart"));
			Assert.Equal(0, DataManager.instance.GetConsumableAmount("ScoreTripler"));
		}

		[Fact]
		public void PauseStopsTheRunAndItsPowerupTimerAndResumeCountsDown()
		{
			StartRun();
			PlaceAhead("Prefabs/Pickups/DoubleScore", 3f);
			GameHost.Wait(1f);
			Assert.Contains("MultiplierText: x02", GameHost.Show());

			GameHost.Execute("press PauseButton HandlePauseButtonClicked");
			GameHost.Wait(0.5f);
			float pausedAt = PlayerController.instance.transform.position.z;
			GameHost.Wait(10f);
			Assert.StartsWith("view PauseView", GameHost.Show());
			Assert.Equal(pausedAt, PlayerController.instance.transform.position.z);

			GameHost.Execute("press ResumeButton HandleResumeButtonClicked");
			GameHost.Wait(0.1f);
			Assert.Contains("Countdown: 3", GameHost.Show());
			GameHost.Wait(1f);
			Assert.Contains("Countdown: 2", GameHost.Show());
			GameHost.Wait(2f);

			// Running again, and the score doubler still has the time it had left.
			Assert.True(PlayerController.instance.transform.position.z > pausedAt);
			Assert.Contains("MultiplierText: x02", GameHost.Show());
			GameHost.Wait(6.5f);
			Assert.Contains("MultiplierText: x01", GameHost.Show());
		}

		[Fact]
		public void RestartStartsANewRunAndTheMainMenuEndsItThenQuitEndsTheGame()
		{
			StartRun();
			GameHost.Wait(2f);
			GameHost.Execute("press PauseButton HandlePauseButtonClicked");
			GameHost.Wait(0.5f);
			GameHost.Execute("press RestartButton HandleRestartButtonClicked");
			GameHost.Wait(0.5f);
			Assert.True(DataManager.instance.GetScore() < 10);
			Assert.True(GameManager.instance.IsGameActive());

			GameHost.Execute("press PauseButton HandlePauseButtonClicked");
			GameHost.Wait(0.5f);
			GameHost.Execute("press PauseView/MainMenuButton HandleMainMenuButtonClicked");
			GameHost.Wait(1f);
			Assert.Contains("End run?", GameHost.Show());
			GameHost.Execute("press ConfirmPopup/ContentPanel/ConfirmButton HandleConfirmButtonClicked");
			GameHost.Wait(1f);
			Assert.StartsWith("view MainMenuView", GameHost.Show());
			Assert.False(GameManager.instance.IsGameActive());

			GameHost.Execute("back");
			GameHost.Wait(1f);
			Assert.Contains("Quit game?", GameHost.Show());
			GameHost.Execute("press ConfirmPopup/ContentPanel/ConfirmButton HandleConfirmButtonClicked");
			GameHost.Wait(1f);
			Assert.True(GameHost.Ended);
		}
	}
}
