// Stand-in for Unity's Application, SystemInfo and related enums.
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine
{
	public enum ThreadPriority
	{
		Low = 0,
		Normal = 2
	}

	public enum RuntimePlatform
	{
		OSXPlayer = 1,
		WindowsPlayer = 2,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13
	}

	/// <summary>The languages of Unity's that the game names (values as Unity's).</summary>
	public enum SystemLanguage
	{
		Dutch = 9,
		English = 10,
		French = 14,
		German = 15,
		Indonesian = 20,
		Japanese = 22,
		Russian = 30,
		Spanish = 34,
		Turkish = 37,
		ChineseSimplified = 40,
		ChineseTraditional = 41,
		Unknown = 42
	}

	/// <summary>
	/// The running player: version, data folder, scene loading, URL opening and quitting.
	/// </summary>
	public static class Application
	{
		internal static void Reset()
		{
			targetFrameRate = -1;
			runInBackground = false;
			backgroundLoadingPriority = ThreadPriority.Normal;
		}

		/// <summary>The player's version: <see cref="EngineHost.ApplicationVersion"/> ("1.0" unless the host sets it).</summary>
		public static string version
		{
			get { return EngineHost.ApplicationVersion; }
		}

		public static int targetFrameRate { get; set; } = -1;

		public static bool runInBackground { get; set; }

		public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;

		/// <summary>The desktop player this machine would run.</summary>
		public static RuntimePlatform platform
		{
			get
			{
				if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
				{
					return RuntimePlatform.WindowsPlayer;
				}
				if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
				{
					return RuntimePlatform.OSXPlayer;
				}
				return RuntimePlatform.LinuxPlayer;
			}
		}

		/// <summary>
		/// The folder named by env var UNITY_PERSISTENT_DATA_PATH, else $HOME/.local/share/InfiniteRunner.
		/// </summary>
		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty(path))
				{
					string home = Environment.GetEnvironmentVariable("HOME");
					if (string.IsNullOrEmpty(home))
					{
						home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
					}
					path = Path.Combine(home, ".local", "share", "InfiniteRunner");
				}
				return path;
			}
		}

		/// <summary>The user's language from the current culture (Unknown for one the game has no texts in).</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				CultureInfo culture = CultureInfo.CurrentUICulture;
				switch (culture.TwoLetterISOLanguageName)
				{
					case "zh":
						return culture.Name.Contains("Hant") || culture.Name.EndsWith("TW") || culture.Name.EndsWith("HK") || culture.Name.EndsWith("MO")
							? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
					case "nl": return SystemLanguage.Dutch;
					case "en": return SystemLanguage.English;
					case "fr": return SystemLanguage.French;
					case "de": return SystemLanguage.German;
					case "ja": return SystemLanguage.Japanese;
					case "es": return SystemLanguage.Spanish;
					default: return SystemLanguage.Unknown;
				}
			}
		}

		/// <summary>
		/// Nothing is opened: the URL is printed ("OpenURL: url") on standard output. As on a phone,
		/// the app loses focus to the page and gets it back when the player returns (here at once).
		/// </summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL: " + url);
			EngineHost.SendApplicationFocus(false);
			EngineHost.SendApplicationFocus(true);
		}

		/// <summary>Sets <see cref="EngineHost.QuitRequested"/>; OnApplicationQuit goes out at the end of the frame.</summary>
		public static void Quit()
		{
			EngineHost.RequestQuit();
		}

		/// <summary>
		/// Loads the scene the host registered under <paramref name="index"/> over the next frames;
		/// it is built when the operation activates.
		/// </summary>
		public static AsyncOperation LoadLevelAdditiveAsync(int index)
		{
			if (!EngineHost.HasScene(index))
			{
				Debug.LogError("Scene with build index " + index + " couldn't be loaded because it has not been added to the build settings.");
				return null;
			}
			AsyncOperation op = new AsyncOperation();
			op._sceneIndex = index;
			EngineHost.AddSceneOperation(op);
			return op;
		}
	}

	/// <summary>The device: this machine.</summary>
	public static class SystemInfo
	{
		/// <summary>The machine's product name where the system tells it, else "Unknown".</summary>
		public static string deviceModel
		{
			get
			{
				try
				{
					const string dmi = "/sys/devices/virtual/dmi/id/product_name";
					if (File.Exists(dmi))
					{
						string name = File.ReadAllText(dmi).Trim();
						if (name.Length > 0)
						{
							return name;
						}
					}
				}
				catch (Exception)
				{
				}
				return "Unknown";
			}
		}

		public static string operatingSystem
		{
			get { return RuntimeInformation.OSDescription; }
		}
	}
}
