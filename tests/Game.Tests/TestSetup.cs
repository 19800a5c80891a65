using System;
using System.IO;
using System.Text;
using Example;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its world in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	/// <summary>
	/// What the tests share: a fresh save folder, a save past the tutorial, input lines, open popups.
	/// </summary>
	public static class TestSetup
	{
		/// <summary>
		/// Points the saved data (PlayerPrefs, the game server's accounts) at a fresh folder.
		/// </summary>
		public static string NewSaveFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "runner-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", folder);
			Environment.SetEnvironmentVariable("UNITY_WWW_ROOT", null);
			return folder;
		}

		/// <summary>
		/// A fresh save of a player who has finished the tutorial; the engine is reset, so a seed
		/// set before this call draws the track.
		/// </summary>
		public static void NewSavePastTutorial()
		{
			NewSaveFolder();
			EngineHost.Reset();
			global::PlayerPrefs.SetInt("TutorialCompleted", 1);
			global::PlayerPrefs.Save();
		}

		/// <summary>
		/// Runs input lines as the start command reads them; returns what they printed.
		/// </summary>
		public static string Run(params string[] lines)
		{
			StringBuilder output = new StringBuilder();
			foreach (string line in lines)
			{
				output.Append(GameHost.Execute(line));
			}
			return output.ToString();
		}

		/// <summary>
		/// Whether an object of that name (a popup, the dialog panel) is on screen.
		/// </summary>
		public static bool IsOpen(string name)
		{
			GameObject shown = GameHost.FindObject(name);
			return shown != null && shown.activeInHierarchy;
		}
	}
}
