using System;
using System.IO;
using Example;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The game data from the content folder: the news feed, shown once per feed version, and the
	/// update popup for a build older than the minimum version.
	/// </summary>
	public class NewsFeedTests
	{
		[Fact]
		public void TheFeedIsShownOnceAndItsButtonOpensTheScreenItNames()
		{
			TestSetup.NewSaveFolder();
			_NewContentFolder(100, 1);

			GameHost.Start();
			GameHost.Wait(4);
			string screen = GameHost.Show();
			Assert.Contains("popup NewsEventPopup", screen);
			Assert.Contains("ConfirmButton/Text: SEE THE MISSIONS", screen);
			GameHost.Press("NewsEventPopup/ConfirmButton", "HandleConfirmButtonClicked", null);
			GameHost.Wait(1);
			Assert.Contains("view MissionsView", GameHost.Show());
			Assert.DoesNotContain("NewsEventPopup", GameHost.Show());

			// The next start, with the same feed version, shows it no more.
			GameHost.Start();
			GameHost.Wait(4);
			Assert.Contains("view MainMenuView", GameHost.Show());
			Assert.DoesNotContain("NewsEventPopup", GameHost.Show());
			Assert.Empty(EngineHost.Exceptions);
		}

		[Fact]
		public void AnOldVersionGetsTheUpdatePopupWhichDoesNotClose()
		{
			TestSetup.NewSaveFolder();
			// This build is 1.0, version 100.
			_NewContentFolder(110, 1);

			GameHost.Start();
			GameHost.Wait(4);
			Assert.Contains("popup UpdatePopup", GameHost.Show());
			GameHost.Execute("back");
			GameHost.Press("UpdatePopup/ContentPanel/CloseButton", "HandleCloseButtonClicked", null);
			GameHost.Wait(1);
			string screen = GameHost.Show();
			Assert.Contains("popup UpdatePopup", screen);
			Assert.DoesNotContain("NewsEventPopup", screen);
		}

		/// <summary>
		/// The game data is in before the main menu shows, so a start on a day whose crate videos
		/// have reached MaxSurpriseCrateAds offers no more.
		/// </summary>
		[Fact]
		public void TheDailyCrateVideoCapHoldsAtTheNextStart()
		{
			TestSetup.NewSavePastTutorial();
			global::PlayerPrefs.SetString("LastRevivesRewardDate", DateTime.Now.ToString("yyyyMMdd"));
			global::PlayerPrefs.SetInt("DailySurpriseCratesOpened", 3);
			global::PlayerPrefs.Save();
			_NewContentFolder(100, 0);

			GameHost.Start();
			GameHost.Wait(4);
			Assert.Contains("takes no click", GameHost.Press("SurpriseCrateRewardButton", "HandleSurpriseCrateRewardButtonClicked", null));
			Assert.DoesNotContain("SurpriseRevealPopup", GameHost.Show());
		}

		/// <summary>
		/// A content folder of this test's own, named by UNITY_WWW_ROOT: the game data (three crate
		/// videos a day) and feed feedVersion, which names the missions screen, with its picture.
		/// </summary>
		static void _NewContentFolder(int minimumGameVersion, int feedVersion)
		{
			string root = Path.Combine(Path.GetTempPath(), "runner-tests-www-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(root, "feeds"));
			Directory.CreateDirectory(Path.Combine(root, "pictures"));
			File.WriteAllText(Path.Combine(root, "gamedata2016.txt"), "{\"MinimumGameVersion\":" + minimumGameVersion + ",\"FeedVersion\":" + feedVersion + ",\"MaxSurpriseCrateAds\":3}");
			File.WriteAllText(Path.Combine(root, "feeds", "feed" + feedVersion + ".txt"), "{\"gameLink\":\"MissionsView\",\"androidLink\":\"\",\"acceptButton\":\"SEE THE MISSIONS\",\"picture\":\"news.png\"}");
			// A PNG's signature and header: a 4x2 picture.
			File.WriteAllBytes(Path.Combine(root, "pictures", "news.png"), new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 13, 0x49, 0x48, 0x44, 0x52, 0, 0, 0, 4, 0, 0, 0, 2, 8, 2, 0, 0, 0 });
			Environment.SetEnvironmentVariable("UNITY_WWW_ROOT", root);
		}
	}
}
