using System;
using System.IO;
using Xunit;

// The engine stand-in keeps its world in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	/// <summary>
	/// Points the saved data (PlayerPrefs, the game server's accounts) at a fresh folder.
	/// </summary>
	public static class TestSetup
	{
		public static string NewSaveFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "runner-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", folder);
			Environment.SetEnvironmentVariable("UNITY_WWW_ROOT", null);
			return folder;
		}
	}
}
