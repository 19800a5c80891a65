using Example;
using InfiniteRunner.Game;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The start: Loading, the init chain and LateStart up to the main menu.
	/// </summary>
	public class StartTests
	{
		const string _RESOURCES = "MainMenuView/TopPanel/CurrentResourcesItem/RevivesIcon/RevivesText";

		/// <summary>
		/// The coins, shields and revives the main menu's resources item shows (set in its Show
		/// even while the tutorial keeps the item hidden).
		/// </summary>
		static string Resources()
		{
			return Text(_RESOURCES + "/ShieldsIcon/ShieldsText/CoinsIcon/CoinsText") + " coins, "
				+ Text(_RESOURCES + "/ShieldsIcon/ShieldsText") + " shields, "
				+ Text(_RESOURCES) + " revives";
		}

		static string Text(string path)
		{
			return GameHost.FindObject(path).GetComponent<Text>().text;
		}

		[Fact]
		public void FirstLaunchShowsTheMainMenuWithTheFirstLaunchResources()
		{
			TestSetup.NewSaveFolder();
			GameHost.Start();
			GameHost.Wait(4);

			Assert.StartsWith("view MainMenuView", GameHost.Show());
			Assert.Contains("TapToPlayText: Tap to play!", GameHost.Show());
			Assert.Equal("2000 coins, 20 shields, " + DataManager.POINTS_FOR_COIN + " revives", Resources());
			Assert.True(Singleton<GeneralManager>.Instance.LateGameStarted);
			// No script fails on the way (a trigger at the player's place would stumble the player
			// before PlayerController.Init).
			Assert.Empty(EngineHost.Exceptions);
		}

		/// <summary>
		/// As Unity's event system: a button the first launch hides, a view's button under an open
		/// popup, and a public method that no button is wired to take no click.
		/// </summary>
		[Fact]
		public void AHiddenOrCoveredButtonTakesNoClick()
		{
			TestSetup.NewSaveFolder();
			GameHost.Start();
			GameHost.Wait(4);

			Assert.Contains("takes no click", GameHost.Execute("press ShopButton HandleShopButtonClicked"));
			Assert.Contains("is no button handler", GameHost.Execute("press OnScreenPlayButton Hide"));
			TestSetup.Run("back", "wait 1");
			Assert.True(TestSetup.IsOpen("ConfirmPopup"));
			Assert.Contains("takes no click", GameHost.Execute("press OnScreenPlayButton HandleOnScreenPlayButtonClicked"));
			Assert.StartsWith("view MainMenuView", GameHost.Show());
			Assert.False(GameManager.instance.IsGameActive());
		}

		[Fact]
		public void SecondStartKeepsTheSavedCoinsAndGivesNoSecondFirstLaunchBonus()
		{
			TestSetup.NewSaveFolder();
			GameHost.Start();
			GameHost.Wait(4);
			TestSetup.Run("press TutorialSettingsButton HandleSettingsButtonClicked", "press LevelSelectButton HandleLevelSelectButtonClicked",
				"press CoinsAndRevivesButton HandleCoinsAndRevivesButtonClicked");

			GameHost.Start();
			GameHost.Wait(4);

			Assert.Equal("1002000 coins, 20 shields, 1000010 revives", Resources());
		}
	}
}
