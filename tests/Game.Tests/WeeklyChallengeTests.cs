using System;
using System.Globalization;
using Example;
using InfiniteRunner.Game;
using InfiniteRunner.Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The weekly challenge (trophies counted in runs, the reward) and the rewarded-video buttons.
	/// </summary>
	public class WeeklyChallengeTests : IDisposable
	{
		public void Dispose()
		{
			Environment.SetEnvironmentVariable("UNITY_RANDOM_SEED", null);
		}

		[Fact]
		public void TrophiesCollectedInARunAreCountedAndTheRewardIsGrantedOnce()
		{
			// A player past the tutorial, one trophy short of this week's 20, on a track drawn the
			// same each time.
			_StartRun(19);
			DataManager data = DataManager.instance;
			int coins = data.GetTotalCoins(true);
			int shields = data.GetConsumableAmount("Shield");
			for (int i = 0; i < 600 && Singleton<WeeklyChallengeManager>.Instance.collectedPickupAmount < 20; i++)
			{
				GameHost.Wait(0.1f);
				_Steer();
				_Answer();
			}
			Assert.Equal(20, Singleton<WeeklyChallengeManager>.Instance.collectedPickupAmount);
			Assert.Contains("WeeklyChallengeProgressItem/ProgressText: 20/20", GameHost.Show());
			_WaitForCrash();
			// A video is ready: the revive is offered for it too.
			Assert.Contains("FreeReviveButton/Text: FREE!", GameHost.Show());
			// The coins and revives picked up in the run are banked when it ends.
			coins += data.GetLevelCoins(true);
			int revives = data.GetTotalCoins(false) + data.GetLevelCoins(false);
			_DeclineRevive();
			Assert.Contains("popup WeeklyChallengeRewardPopup", GameHost.Show());
			Assert.True(Singleton<WeeklyChallengeManager>.Instance.challengeRewarded);
			Assert.Equal(coins + 500, data.GetTotalCoins(true));
			Assert.Equal(shields + 10, data.GetConsumableAmount("Shield"));
			Assert.Equal(revives + 5, data.GetTotalCoins(false));

			// Next start: the challenge is kept, shown from the missions screen, and the next run's
			// end gives no second reward.
			GameHost.Start();
			GameHost.Wait(4);
			GameHost.Press("MissionsButton", "HandleMissionsButtonClicked", null);
			GameHost.Press("WeeklyChallengeButton", "HandleWeeklyChallengeButtonClicked", null);
			GameHost.Wait(1);
			string screen = GameHost.Show();
			Assert.Contains("view WeeklyChallengeView", screen);
			Assert.Contains("ChallengePanel/ProgressText: 20/20", screen);
			GameHost.Press("WeeklyChallengeView/MainMenuButton", "HandleMainMenuButtonClicked", null);
			GameHost.Wait(1);
			GameHost.Press("OnScreenPlayButton", "HandleOnScreenPlayButtonClicked", null);
			_WaitForCrash();
			_DeclineRevive();
			Assert.Contains("view EndGameMissionsView", GameHost.Show());
			Assert.DoesNotContain("WeeklyChallengeRewardPopup", GameHost.Show());
			Assert.Empty(EngineHost.Exceptions);
		}

		/// <summary>
		/// The 20th trophy clears those the track laid before it, and those it lays after it
		/// are gone at once: the player heads for them in vain.
		/// </summary>
		[Fact]
		public void NoTrophyTheTrackLaysCountsPastTheWeeks20()
		{
			_StartRun(19);
			for (int i = 0; i < 600; i++)
			{
				GameHost.Wait(0.1f);
				_Steer();
				_Answer();
			}
			Assert.Equal(20, Singleton<WeeklyChallengeManager>.Instance.collectedPickupAmount);
			Assert.Contains("WeeklyChallengeProgressItem/ProgressText: 20/20", GameHost.Show());
		}

		[Fact]
		public void DailyVideoGivesThreeRevivesAndThenOffersACrate()
		{
			TestSetup.NewSavePastTutorial();
			GameHost.Start();
			GameHost.Wait(4);
			int revives = DataManager.instance.GetTotalCoins(false);

			TestSetup.Run("press RevivesRewardButton HandleRevivesRewardButtonClicked", "wait 1");

			Assert.Equal(revives + 3, DataManager.instance.GetTotalCoins(false));
			Assert.True(TestSetup.IsOpen("SurpriseCrateRewardButton"));
			Assert.False(TestSetup.IsOpen("RevivesRewardButton"));
		}

		[Fact]
		public void WithNoVideoTheVideoRewardButtonStaysOffTheScreen()
		{
			TestSetup.NewSavePastTutorial();
			GameHost.Start();
			Heyzap.RewardedVideo.TestNoVideo = true;
			GameHost.Wait(4);
			int revives = DataManager.instance.GetTotalCoins(false);

			Assert.Contains("takes no click", GameHost.Press("RevivesRewardButton", "HandleRevivesRewardButtonClicked", null));
			Assert.Equal(revives, DataManager.instance.GetTotalCoins(false));
		}

		/// <summary>
		/// A player past the tutorial with this week's trophies starts a run on a track drawn the
		/// same each time.
		/// </summary>
		static void _StartRun(int trophies)
		{
			Environment.SetEnvironmentVariable("UNITY_RANDOM_SEED", "1");
			TestSetup.NewSavePastTutorial();
			global::PlayerPrefs.SetInt("WeeklyChallengeCollectedPickupAmount", trophies);
			global::PlayerPrefs.SetString("WeeklyChallengeEndDateTime", DateTime.Now.AddDays(2).ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture));
			global::PlayerPrefs.Save();
			GameHost.Start();
			GameHost.Wait(4);
			GameHost.Press("OnScreenPlayButton", "HandleOnScreenPlayButtonClicked", null);
		}

		/// <summary>
		/// Plays as a player who sees the road ahead: jumps a low barrier, ducks a high bar, leaves a
		/// lane a wall blocks, jumps what lies low in its lane, and otherwise heads for the lane of a
		/// trophy ahead.
		/// </summary>
		static void _Steer()
		{
			PlayerController player = PlayerController.instance;
			float z = player.transform.position.z;
			int lane = player.CurrentLane;
			bool[] blocked = new bool[3];
			bool[] blockedNear = new bool[3];
			foreach (ObstacleObject obstacle in UnityEngine.Object.FindObjectsOfType<ObstacleObject>())
			{
				Bounds bounds = obstacle.GetComponent<BoxCollider>().bounds;
				if (bounds.max.z < z - 1f || bounds.min.z > z + 12f)
				{
					continue;
				}
				bool acrossTheRoad = bounds.size.x > 2f;
				if (bounds.size.y > 2f)
				{
					blocked[Mathf.RoundToInt(bounds.center.x) + 1] = true;
					blockedNear[Mathf.RoundToInt(bounds.center.x) + 1] |= bounds.min.z < z + 2f;
				}
				else if ((acrossTheRoad || Mathf.RoundToInt(bounds.center.x) == lane) && bounds.min.z < z + 3f && !player.IsJumping)
				{
					GameHost.Swipe(bounds.min.y > 0.5f ? "down" : "up");
					return;
				}
			}
			int target = lane;
			foreach (WeeklyChallengeObject trophy in UnityEngine.Object.FindObjectsOfType<WeeklyChallengeObject>())
			{
				Vector3 position = trophy.transform.position;
				if (position.z > z && position.z < z + 20f)
				{
					target = Mathf.RoundToInt(position.x);
				}
			}
			if (blocked[lane + 1] || blocked[target + 1])
			{
				target = !blocked[1] ? 0 : !blocked[0] ? -1 : 1;
			}
			if (target != lane && !blockedNear[(lane + (target < lane ? -1 : 1)) + 1])
			{
				GameHost.Swipe(target < lane ? "left" : "right");
			}
		}

		/// <summary>
		/// Takes the revive the popup offers, and taps on through a dialog (the boss's, should the
		/// run reach it).
		/// </summary>
		static void _Answer()
		{
			if (TestSetup.IsOpen("RevivePopup"))
			{
				// Once it has opened, as a player would.
				GameHost.Wait(0.5f);
				GameHost.Press("RevivePopup/ContentPanel/ConfirmButton", "HandleConfirmButtonClicked", null);
			}
			if (TestSetup.IsOpen("DialogPanel"))
			{
				GameHost.Tap();
			}
		}

		/// <summary>
		/// Runs into the next wall ahead and waits for the revive popup to open.
		/// </summary>
		static void _WaitForCrash()
		{
			for (int i = 0; i < 600 && !TestSetup.IsOpen("RevivePopup"); i++)
			{
				GameHost.Wait(0.1f);
				if (TestSetup.IsOpen("DialogPanel"))
				{
					GameHost.Tap();
				}
				PlayerController player = PlayerController.instance;
				foreach (ObstacleObject obstacle in UnityEngine.Object.FindObjectsOfType<ObstacleObject>())
				{
					Bounds bounds = obstacle.GetComponent<BoxCollider>().bounds;
					int lane = Mathf.RoundToInt(bounds.center.x);
					if (bounds.size.y > 2f && bounds.min.z > player.transform.position.z && lane != player.CurrentLane)
					{
						GameHost.Swipe(lane < player.CurrentLane ? "left" : "right");
						break;
					}
				}
			}
			GameHost.Wait(0.5f);
		}

		/// <summary>
		/// Declines the revive and waits for the end screen.
		/// </summary>
		static void _DeclineRevive()
		{
			GameHost.Press("RevivePopup/ContentPanel/CancelButton", "HandleCancelButtonClicked", null);
			GameHost.Wait(2);
			// A surprise crate picked up in the run is revealed first.
			if (TestSetup.IsOpen("SurpriseRevealPopup"))
			{
				GameHost.Press("SurpriseRevealPopup/ContentPanel/ButtonsPanel/OpenButton", "HandleOpenButtonClicked", null);
				GameHost.Wait(3);
				GameHost.Press("SurpriseRevealPopup/ContentPanel/ButtonsPanel/CloseButton", "HandleCloseButtonClicked", null);
				GameHost.Wait(2);
			}
		}
	}
}
