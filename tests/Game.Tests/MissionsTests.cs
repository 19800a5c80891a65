using System.Collections.Generic;
using Example;
using InfiniteRunner.Game;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class MissionsTests : System.IDisposable
	{
		public void Dispose()
		{
			System.Environment.SetEnvironmentVariable("UNITY_RANDOM_SEED", null);
		}

		/// <summary>
		/// Starts the game on a save past the tutorial, with the given saved numbers and texts, and
		/// waits for the main menu.
		/// </summary>
		static void StartPastTutorial(Dictionary<string, int> ints, Dictionary<string, string> strings = null)
		{
			TestSetup.NewSavePastTutorial();
			foreach (KeyValuePair<string, int> pair in ints)
			{
				global::PlayerPrefs.SetInt(pair.Key, pair.Value);
			}
			if (strings != null)
			{
				foreach (KeyValuePair<string, string> pair in strings)
				{
					global::PlayerPrefs.SetString(pair.Key, pair.Value);
				}
			}
			global::PlayerPrefs.Save();
			GameHost.Start();
			GameHost.Wait(3);
		}

		static Objective CurrentMission(string id)
		{
			return MissionsManager.Instance.currentObjectives.Find(o => o != null && o.id == id);
		}

		[Fact]
		public void MissionCompletedInRunIsRewardedAndReplacedAndRaisesTheMultiplier()
		{
			// Two runs of "Complete 3 runs" done, and two steps of three towards the multiplier; a
			// track drawn the same each time, on which the player with no input crashes.
			System.Environment.SetEnvironmentVariable("UNITY_RANDOM_SEED", "1");
			StartPastTutorial(new Dictionary<string, int> { { "COMPLETE_RUNS_1_PROGRESS", 2 }, { "MISSIONS_PROGRESS", 2 } });
			Objective runs = CurrentMission("COMPLETE_RUNS_1");
			Assert.NotNull(runs);

			// No input: the player crashes; the run is ended at the revive offer.
			GameHost.Press("OnScreenPlayButton", "HandleOnScreenPlayButtonClicked", null);
			for (int second = 0; second < 60 && !GameHost.Show().Contains("popup RevivePopup"); second++)
			{
				GameHost.Wait(1);
			}
			// The popup takes clicks once it has opened.
			GameHost.Wait(0.5f);
			GameHost.Press("RevivePopup/ContentPanel/CancelButton", "HandleCancelButtonClicked", null);
			GameHost.Wait(5);

			Assert.True(runs.completedAndRewarded);
			Assert.Null(CurrentMission("COMPLETE_RUNS_1"));
			Assert.Equal(2f, DataManager.instance.scoreMultiplier);
			string screen = GameHost.Show();
			Assert.Contains("view EndGameMissionsView", screen);
			Assert.Contains("MissionText: Pick up 2 Coin Magnets", screen);
			Assert.Contains("RewardValueText: x3", screen);
			Assert.Contains("ProgressValueText: " + MissionsManager.Instance.currentMissionsProgress + "/4", screen);

			// A second start keeps the new missions and the raised multiplier.
			GameHost.Start();
			GameHost.Wait(3);
			Assert.NotNull(CurrentMission("COIN_MAGNETS_MULTI_RUN_1"));
			Assert.Null(CurrentMission("COMPLETE_RUNS_1"));
			Assert.Equal(2f, DataManager.instance.scoreMultiplier);
		}

		[Fact]
		public void CoinCollectedInRunFailsTheNoCoinsMissionForThatRunOnly()
		{
			StartPastTutorial(new Dictionary<string, int>(), new Dictionary<string, string> { { "CURRENT_MISSION_0", "POINTS_SINGLE_RUN_NO_COINS_1" } });
			Objective noCoins = CurrentMission("POINTS_SINGLE_RUN_NO_COINS_1");
			Assert.NotNull(noCoins);

			GameHost.Press("OnScreenPlayButton", "HandleOnScreenPlayButtonClicked", null);
			GameHost.Wait(1);
			GameManager.instance.CoinCollected(1, true);
			DataManager.instance.AddToScore(600, true);
			Assert.False(noCoins.completed);

			// The next run may complete it.
			GameManager.instance.RestartGame(true);
			GameHost.Wait(1);
			DataManager.instance.AddToScore(600, true);
			Assert.True(noCoins.completed);
		}

		[Fact]
		public void SkippingAMissionInTheGoldShopCompletesItForItsPrice()
		{
			// A first start gives 2000 coins.
			StartPastTutorial(new Dictionary<string, int>());
			Objective first = MissionsManager.Instance.currentObjectives[0];

			GameHost.Press("ShopButton", "HandleShopButtonClicked", null);
			GameHost.Wait(1);
			GameHost.Press("SkipMissionShopItem(Clone)/BuyButton[0]", "HandleBuyButtonClicked", null);

			Assert.True(first.completed);
			Assert.Equal(0, DataManager.instance.GetTotalCoins(true));
		}

		/// <summary>
		/// The start signs in to Play Games: a high score still unsent is sent, and an achievement
		/// completed in play is reported and rewarded at once.
		/// </summary>
		[Fact]
		public void TheStartSignsInToPlayGamesSoScoresAndAchievementsAreSentAtOnce()
		{
			StartPastTutorial(new Dictionary<string, int> { { "HighScore", 839 }, { "ShouldSubmitHighScoreToSocial", 1 } });
			Assert.Equal(0, global::PlayerPrefs.GetInt("ShouldSubmitHighScoreToSocial", 1));
			List<string> reported = new List<string>();
			SocialManager.Instance.OnAchievementProgressReported += (id, success) => reported.Add(id);

			// Owning 100000 coins.
			DataManager.instance.AdjustTotalCoins(100000, true);

			Assert.Contains("ACHIEVEMENT_OWN_COINS_1", reported);
			Assert.Equal(100000, global::PlayerPrefs.GetInt("ACHIEVEMENT_OWN_COINS_1_PROGRESS", 0));
			Assert.Equal(1, global::PlayerPrefs.GetInt("ACHIEVEMENT_OWN_COINS_1_REWARDED", 0));
		}
	}
}
