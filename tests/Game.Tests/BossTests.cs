using System;
using Example;
using InfiniteRunner.Game;
using InfiniteRunner.Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Boss fights and portals, played from the main menu of a save whose tutorial is done. The
	/// player runs in god mode (PlayerController's inspector switch) so that the track's random
	/// obstacles cannot end the run, and the boss comes after two blocks.
	/// </summary>
	public class BossTests
	{
		static void StartRunToBoss(bool dialogsSeen)
		{
			TestSetup.NewSavePastTutorial();
			GameHost.Start();
			GameHost.Wait(5f);
			if (dialogsSeen)
			{
				DialogCompletion.SetDialogCompleted(DialogContext.Boss1Battle);
				DialogCompletion.SetDialogCompleted(DialogContext.Boss1Defeat);
			}
			EngineHost.SetField(PlayerController.instance, "_godMode", true);
			InfiniteObjectManager.Instance.nrOfBlocksBeforeBoss = 2;
			GameHost.Execute("press OnScreenPlayButton HandleOnScreenPlayButtonClicked");
		}

		/// <summary>
		/// Runs frames until the condition holds, advancing any dialog on the way; fails after
		/// seconds of game time.
		/// </summary>
		static void RunUntil(Func<bool> condition, float seconds)
		{
			for (float t = 0f; t < seconds && !condition(); t += 0.5f)
			{
				if (GameHost.Show().Contains("panel DialogPanel"))
				{
					GameHost.Execute("tap");
				}
				GameHost.Wait(0.5f);
			}
			Assert.True(condition(), "timed out; screen:\n" + GameHost.Show());
		}

		static void PlayToTapBattle(bool dialogsSeen = false)
		{
			StartRunToBoss(dialogsSeen);
			RunUntil(() => BossController.Instance.CurrentState == BossController.State.Missile, 60f);
			Transform boss = BossController.Instance.transform;
			Assert.StartsWith("Boss1", boss.GetChild(boss.childCount - 1).name);
			RunUntil(() => UnityEngine.Object.FindObjectsOfType<Missile>().Length > 0, 10f);
			RunUntil(() => BossController.Instance.CurrentState == BossController.State.Tap, 40f);
			Assert.Contains("panel TapBattlePanel", GameHost.Show());
		}

		static void TapUntilTheFinishLine()
		{
			for (int i = 0; i < 300 && BossController.Instance.CurrentState == BossController.State.Tap; i++)
			{
				GameHost.Tap();
			}
		}

		/// <summary>
		/// With the defeat dialog seen, the hero's model plays the boss-victory animation
		/// (PlayerAnimation checks the model's name).
		/// </summary>
		[Fact]
		public void TappingWinsTheBossFightAndTheHeroPlaysItsVictory()
		{
			PlayToTapBattle(true);
			bool defeated = false;
			GameManager.instance.OnBossDefeated += () => defeated = true;

			TapUntilTheFinishLine();

			Assert.Equal(BossController.State.PlayerWon, BossController.Instance.CurrentState);
			Assert.True(defeated);
			Assert.True(GameManager.instance.IsGameActive());
			Assert.DoesNotContain("panel TapBattlePanel", GameHost.Show());
			Transform player = PlayerController.instance.transform;
			Animator model = player.GetChild(player.childCount - 1).GetComponent<Animator>();
			Assert.True(model.GetCurrentAnimatorStateInfo(0).IsName("BossVictory"), model.name);
		}

		[Fact]
		public void WithoutTapsTheBossWinsAndTheRunEndsLost()
		{
			PlayToTapBattle();
			GameOverType? ending = null;
			GameManager.instance.OnEndGame += type => ending = type;

			RunUntil(() => ending.HasValue, 20f);

			Assert.Equal(GameOverType.Lost, ending);
			Assert.Equal(BossController.State.PlayerLost, BossController.Instance.CurrentState);
			GameHost.Wait(2f);
			Assert.Contains("popup RevivePopup", GameHost.Show());
		}

		[Fact]
		public void PortalAfterTheFightLeadsToSpaceAndBackToTheNextLevel()
		{
			PlayToTapBattle();
			int portalExits = 0;
			PortalManager.Instance.OnPortalExit += () => portalExits++;
			// The next level's boss waits as long as in a normal run.
			InfiniteObjectManager.Instance.nrOfBlocksBeforeBoss = 20;
			TapUntilTheFinishLine();

			RunUntil(() => PlayerController.instance.IsInSpace, 30f);
			Assert.Equal(LevelSection.Level2, InfiniteObjectManager.Instance.CurrentLevelSection);
			Assert.Equal(1, DataManager.instance.GetCurrentLevel());
			Assert.Equal(0, portalExits);
			int coins = DataManager.instance.GetLevelCoins(true);

			// Space's coin trail, laid when the run began, lies in the player's way.
			RunUntil(() => !PlayerController.instance.IsInSpace, 30f);
			Assert.Equal(1, portalExits);
			Assert.True(DataManager.instance.GetLevelCoins(true) > coins + 20);
			Assert.True(PlayerController.instance.transform.position.z > 0f);
			// Leaving, the trail lays the coins of the next trip, kept while the player runs on.
			GameHost.Wait(5f);
			Assert.Contains(UnityEngine.Object.FindObjectsOfType<CoinObject>(), coin => coin.name.StartsWith("SpaceCoin"));
		}
	}
}
