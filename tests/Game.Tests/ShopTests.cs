/*
 * Buys with coins and revives in the shop and the character and scooter pickers by pressing their
 * buttons, then checks the DataManager totals and the PlayerPrefs keys they are saved under. Every
 * test starts with StartAtMainMenu: a fresh save past the tutorial, a start, and five seconds for
 * the menu. GetTotalCoins(true) gives coins and GetTotalCoins(false) revives, as the crate test's
 * checks of "Coins" and "SecondaryCoins" pair them. In-app purchases grant their pack only after
 * SoomlaStore.TestPayNextPurchase is set; the unpaid press before it grants nothing.
 */
using System;
using Example;
using InfiniteRunner.Game;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The gold shop, the character and scooter pickers, surprise crates and the in-app shops,
	/// driven from the main menu of a first launch past the tutorial (2000 coins, 10 revives, 20
	/// shields).
	/// </summary>
	public class ShopTests
	{
		/// <summary>
		/// The bracketed index picks one of several buttons with the same path; these three pick
		/// the shield, the score tripler and the surprise crate.
		/// </summary>
		const string SHIELD_BUY = "ConsumablesPanel/ConsumableShopItem(Clone)/BuyButton[0]";
		const string MULTIPLIER_BUY = "ConsumablesPanel/ConsumableShopItem(Clone)/BuyButton[2]";
		const string CRATE_BUY = "ConsumablesPanel/ConsumableShopItem(Clone)/BuyButton[3]";
		const string COIN_MAGNET_UPGRADE = "UpgradablesPanel/UpgradableShopItem(Clone)/BuyButton[0]";

		static void StartAtMainMenu()
		{
			TestSetup.NewSavePastTutorial();
			GameHost.Start();
			GameHost.Wait(5f);
		}

		/// <summary>
		/// Read from DataManager.instance on each use, so it follows whatever instance the latest
		/// start made.
		/// </summary>
		static DataManager Data
		{
			get { return DataManager.instance; }
		}

		[Fact]
		public void ShieldAndUpgradeBoughtWithCoinsAreSaved()
		{
			StartAtMainMenu();
			TestSetup.Run("press ShopButton HandleShopButtonClicked", "wait 1",
				"press " + SHIELD_BUY + " HandleBuyButtonClicked",
				"press " + COIN_MAGNET_UPGRADE + " HandleBuyButtonClicked", "wait 0.5");

			// The upgrade costs 1000 coins (the next test is left with 1000 after it alone) and
			// the shield 250, so 2000 - 250 - 1000 = 750, and shields go from 20 to 21.
			Assert.Equal(750, Data.GetTotalCoins(true));
			Assert.Equal(21, Data.GetConsumableAmount("Shield"));
			Assert.Equal(1, Singleton<PowerupsManager>.Instance.GetPowerupLevel(PowerupTypes.CoinMagnet));
			// The PlayerPrefs reads show both purchases were written to the save, not only held in
			// memory.
			Assert.Equal(750, global::PlayerPrefs.GetInt("Coins"));
			Assert.Equal(21, global::PlayerPrefs.GetInt("ShieldAmount"));
			string screen = GameHost.Show();
			Assert.Contains("SubtitleText: You have: 21", screen);
			Assert.Contains("GetScooterButton/Text: GET A REAL SPACE SCOOTER", screen);
		}

		[Fact]
		public void TooFewCoinsOpensTheInsufficientCoinsPopupAndTakesNothing()
		{
			StartAtMainMenu();
			TestSetup.Run("press ShopButton HandleShopButtonClicked", "wait 1",
				"press " + COIN_MAGNET_UPGRADE + " HandleBuyButtonClicked",
				"press " + MULTIPLIER_BUY + " HandleBuyButtonClicked", "wait 1");

			// After the upgrade 1000 coins are left, too few for the tripler: a popup opens and
			// neither total moves.
			Assert.True(TestSetup.IsOpen("ConfirmPopup"));
			Assert.Equal(1000, Data.GetTotalCoins(true));
			Assert.Equal(0, Data.GetConsumableAmount("ScoreTripler"));
		}

		[Fact]
		public void LikeUsRewardIsGrantedOnceOnReturnFromThePage()
		{
			StartAtMainMenu();
			TestSetup.Run("press ShopButton HandleShopButtonClicked", "wait 1",
				"press LikeUsFacebookButton HandleLikeUsFacebookButtonClicked", "wait 1",
				"press GetScooterButton HandleGetScooterButtonClicked", "wait 1");

			// The like reward of 1000 coins takes 2000 to 3000, and the button leaves the screen
			// so it cannot pay twice.
			Assert.Equal(3000, Data.GetTotalCoins(true));
			Assert.True(Data.likedUsFacebook);
			Assert.DoesNotContain("LikeUsFacebookButton", GameHost.Show());
		}

		[Fact]
		public void OutfitBoughtWithRevivesIsSelectedSavedAndSpawnedUnderPlayer()
		{
			StartAtMainMenu();
			// 10 revives plus 20 gives 30; the outfit costs 20, leaving the 10 checked below.
			Data.AdjustTotalCoins(20, false);
			TestSetup.Run("press PlayerButton HandlePlayerButtonClicked", "wait 1",
				"press OutfitButton(Clone)[1] HandleOutfitButtonClicked",
				"press CenterPanel/BuyButton HandleBuyButtonClicked", "wait 1");

			Assert.Equal(10, Data.GetTotalCoins(false));
			// A saved 2 marks the selected item and 1 an owned one that is not selected; the first
			// outfit drops from 2 to 1.
			Assert.Equal(2, global::PlayerPrefs.GetInt(Outfit.MESSI_OUTFIT_MESSI));
			Assert.Equal(1, global::PlayerPrefs.GetInt(Outfit.MESSI_OUTFIT_SCOOTER));
			Assert.Equal(Outfit.MESSI_OUTFIT_MESSI, Singleton<CharacterManager>.Instance.selectedCharacter.currentOutfit.itemId);
			Transform player = GameHost.FindObject("Player").transform;
			// The last child of Player is the newest, the model spawned for the new outfit.
			Assert.StartsWith("MessiOutfitMessi", player.GetChild(player.childCount - 1).name);
			Assert.Contains("SelectButton/Text: SELECTED", GameHost.Show());

			// The first outfit, bought before, is selected back without paying.
			TestSetup.Run("press OutfitButton(Clone)[0] HandleOutfitButtonClicked",
				"press CenterPanel/SelectButton HandleSelectButtonClicked", "wait 0.5");
			// Selecting an owned outfit swaps the 2 and the 1 and leaves the revives at 10.
			Assert.Equal(2, global::PlayerPrefs.GetInt(Outfit.MESSI_OUTFIT_SCOOTER));
			Assert.Equal(1, global::PlayerPrefs.GetInt(Outfit.MESSI_OUTFIT_MESSI));
			Assert.Equal(10, Data.GetTotalCoins(false));
		}

		[Fact]
		public void BossOutfitsAfterTheFirstCannotBeBoughtBeforeIt()
		{
			StartAtMainMenu();
			Data.AdjustTotalCoins(100, false);
			TestSetup.Run("press PlayerButton HandlePlayerButtonClicked", "wait 1",
				"press NextCharacterButton HandleNextCharacterButtonClicked",
				"press OutfitButton(Clone)[1] HandleOutfitButtonClicked", "wait 0.5");

			// Even with 110 revives the buy button stays off, and an unlock text stands in its
			// place.
			Assert.False(GameHost.FindObject("CharacterSelectView/CenterPanel/BuyButton").GetComponent<UnityEngine.UI.Button>().interactable);
			Assert.Contains("UnlockText: ", GameHost.Show());
		}

		[Fact]
		public void ScooterBoughtIsSelectedSavedAndGivesItsPowerupBonus()
		{
			StartAtMainMenu();
			// 10 revives plus 50 gives 60; the scooter costs 50, leaving 10.
			Data.AdjustTotalCoins(50, false);
			PowerupsManager powerups = Singleton<PowerupsManager>.Instance;
			// The shield duration is read before the purchase so the bonus is checked as a
			// difference.
			float shieldDuration = powerups.GetPowerupDuration(PowerupTypes.Shield);
			TestSetup.Run("press PlayerButton HandlePlayerButtonClicked", "wait 1",
				"press SpaceScootersButton HandleSpaceScootersButtonClicked", "wait 1",
				"press NextScooterButton HandleNextScooterButtonClicked",
				"press CenterPanel/BuyButton HandleBuyButtonClicked", "wait 0.5");

			Assert.Equal(10, Data.GetTotalCoins(false));
			Assert.Equal(2, global::PlayerPrefs.GetInt(Scooter.SCOOTER_HERO_B));
			Assert.Equal(1, global::PlayerPrefs.GetInt(Scooter.SCOOTER_HERO_A));
			Assert.Equal(shieldDuration + PowerupsManager.SCOOTER_DURATION_BONUS_SHIELD, powerups.GetPowerupDuration(PowerupTypes.Shield));

			// Selecting the first scooter again takes the bonus away.
			TestSetup.Run("press PrevScooterButton HandlePrevScooterButtonClicked",
				"press CenterPanel/SelectButton HandleSelectButtonClicked", "wait 0.5");
			Assert.Equal(Scooter.SCOOTER_HERO_A, Singleton<CharacterManager>.Instance.selectedScooter.itemId);
			Assert.Equal(shieldDuration, powerups.GetPowerupDuration(PowerupTypes.Shield));
		}

		[Fact]
		public void CrateBoughtForCoinsIsRevealedAndItsRewardAddedAndSaved()
		{
			StartAtMainMenu();
			TestSetup.Run("press ShopButton HandleShopButtonClicked", "wait 1",
				"press " + CRATE_BUY + " HandleBuyButtonClicked", "wait 1");
			// The crate costs 600 coins, 2000 to 1400; the totals below are taken after paying and
			// before the crate opens.
			Assert.Equal(1400, Data.GetTotalCoins(true));
			Assert.True(TestSetup.IsOpen("SurpriseRevealPopup"));
			int coins = Data.GetTotalCoins(true);
			int revives = Data.GetTotalCoins(false);
			int shields = Data.GetConsumableAmount("Shield");
			int headstarts = Data.GetConsumableAmount("Headstart");
			int triplers = Data.GetConsumableAmount("ScoreTripler");

			TestSetup.Run("press OpenButton HandleOpenButtonClicked", "wait 3");

			SurpriseCrateManager crates = Singleton<SurpriseCrateManager>.Instance;
			int amount = crates.pickedRewardAmount;
			Assert.True(amount > 0);
			// Only the counter for the picked type should grow, by the picked amount; every other
			// total must stay as it was, and a type outside these five fails the test.
			switch (crates.pickerRewardType)
			{
				case SurpriseCrateManager.COINS_REWARD:
					coins += amount;
					break;
				case SurpriseCrateManager.REVIVES_REWARD:
					revives += amount;
					break;
				case SurpriseCrateManager.SHIELDS_REWARD:
					shields += amount;
					break;
				case SurpriseCrateManager.HEADSTARTS_REWARD:
					headstarts += amount;
					break;
				case SurpriseCrateManager.SCORE_TRIPLERS_REWARD:
					triplers += amount;
					break;
				default:
					Assert.Fail("unexpected reward " + crates.pickerRewardType);
					break;
			}
			Assert.Equal(coins, Data.GetTotalCoins(true));
			Assert.Equal(revives, Data.GetTotalCoins(false));
			Assert.Equal(shields, Data.GetConsumableAmount("Shield"));
			Assert.Equal(headstarts, Data.GetConsumableAmount("Headstart"));
			Assert.Equal(triplers, Data.GetConsumableAmount("ScoreTripler"));
			Assert.Equal(coins, global::PlayerPrefs.GetInt("Coins"));
			Assert.Equal(revives, global::PlayerPrefs.GetInt("SecondaryCoins"));
			Assert.Contains("RewardAmountText: " + amount + " ", GameHost.Show());
		}

		[Fact]
		public void CrateRewardsFollowTheTypeOdds()
		{
			StartAtMainMenu();
			// A fixed seed makes the 4000 draws repeat; PickReward is called straight, with
			// nothing paid.
			UnityEngine.Random.InitState(1);
			SurpriseCrateManager crates = Singleton<SurpriseCrateManager>.Instance;
			int picks = 4000;
			int coinsPicks = 0;
			int revivesPicks = 0;
			for (int i = 0; i < picks; i++)
			{
				crates.PickReward();
				if (crates.pickerRewardType == SurpriseCrateManager.COINS_REWARD)
				{
					coinsPicks++;
				}
				else if (crates.pickerRewardType == SurpriseCrateManager.REVIVES_REWARD)
				{
					revivesPicks++;
				}
			}
			// Coins must come up in 1680 to 1920 of the 4000 picks, revives in 240 to 360.
			Assert.InRange(coinsPicks / (float)picks, 0.42f, 0.48f);
			Assert.InRange(revivesPicks / (float)picks, 0.06f, 0.09f);
		}

		[Fact]
		public void UnpaidPurchaseGrantsNothingAPaidOneGrantsItsPackAndRestoreRuns()
		{
			StartAtMainMenu();
			TestSetup.Run("press ShopButton HandleShopButtonClicked", "wait 1",
				"press IAPShopButton HandleIAPShopButtonClicked", "wait 1");
			Assert.Contains("CoinsPackShopItem(Clone)/BuyButton/PriceText: $1.50", GameHost.Show());

			TestSetup.Run("press CoinsPacksPanel/CoinsPackShopItem(Clone)/BuyButton[0] HandleBuyButtonClicked", "wait 1");
			Assert.Equal(2000, Data.GetTotalCoins(true));
			Assert.False(TestSetup.IsOpen("AlertPopup"));

			Soomla.Store.SoomlaStore.TestPayNextPurchase = true;
			TestSetup.Run("press CoinsPacksPanel/CoinsPackShopItem(Clone)/BuyButton[0] HandleBuyButtonClicked", "wait 1");
			// The paid pack adds 5000 coins: 2000 + 5000 = 7000, saved under "Coins" and followed
			// by an alert.
			Assert.Equal(7000, Data.GetTotalCoins(true));
			Assert.Equal(7000, global::PlayerPrefs.GetInt("Coins"));
			Assert.True(TestSetup.IsOpen("AlertPopup"));

			// Restore runs and finds nothing more to give.
			TestSetup.Run("press AlertPopup/ContentPanel/CloseButton HandleCloseButtonClicked", "wait 1",
				"press RestoreButton HandleRestoreButtonClicked", "wait 1");
			Assert.Contains("HeaderText: Purchases restored", GameHost.Show());
			// Restoring leaves 7000, so the pack already granted is not given again.
			Assert.Equal(7000, Data.GetTotalCoins(true));
		}

		[Fact]
		public void ReviveShopPopupPaidPackGrantsRevivesAndRefreshesItsMessage()
		{
			StartAtMainMenu();
			// The popup is opened from code with null content rather than through a run's end.
			ReviveShopPopUp popup = Singleton<PopupsManager>.Instance.GetPopupInstance(Popup.REVIVESHOP_POPUP) as ReviveShopPopUp;
			popup.SetReviveShopPopupContent(null);
			popup.Open(false);
			GameHost.Wait(1f);
			Assert.Contains("RevivesPackShopItem(Clone)/BuyButton/PriceText: $1.50", GameHost.Show());

			Soomla.Store.SoomlaStore.TestPayNextPurchase = true;
			TestSetup.Run("press ShopItems/RevivesPackShopItem(Clone)/BuyButton[0] HandleBuyButtonClicked", "wait 1");
			// 10 revives plus the pack's 10 makes 20, and the popup's colored message shows the
			// new count.
			Assert.Equal(20, Data.GetTotalCoins(false));
			Assert.Contains(">20</color>", GameHost.Show());
		}
	}
}
