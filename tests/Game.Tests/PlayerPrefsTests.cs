using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class PlayerPrefsTests
	{
		[Fact]
		public void LongValueReadsBackWholeAfterTheStoreIsSavedAndLoadedAgain()
		{
			TestSetup.NewSaveFolder();
			EngineHost.Reset();
			string value = "{\"PlayFabId\":\"0123456789ABCDEF\",\"Username\":\"runner\"}";

			global::PlayerPrefs.SetString("UserAccountInfo", value);
			global::PlayerPrefs.Save();
			// Reset drops the engine's cache, so the next read loads the file again.
			EngineHost.Reset();

			Assert.Equal(value, global::PlayerPrefs.GetString("UserAccountInfo"));
		}
	}
}
