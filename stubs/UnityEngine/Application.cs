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
		BelowNormal = 1,
		Normal = 2,
		High = 4
	}

	public enum RuntimePlatform
	{
		OSXPlayer = 1,
		WindowsPlayer = 2,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13
	}

	/// <summary>The languages Unity names (values as Unity's).</summary>
	public enum SystemLanguage
	{
		Afrikaans = 0,
		Arabic = 1,
		Basque = 2,
		Belarusian = 3,
		Bulgarian = 4,
		Catalan = 5,
		Chinese = 6,
		Czech = 7,
		Danish = 8,
		Dutch = 9,
		English = 10,
		Estonian = 11,
		Faroese = 12,
		Finnish = 13,
		French = 14,
		German = 15,
		Greek = 16,
		Hebrew = 17,
		Hungarian = 18,
		Icelandic = 19,
		Indonesian = 20,
		Italian = 21,
		Japanese = 22,
		Korean = 23,
		Latvian = 24,
		Lithuanian = 25,
		Norwegian = 26,
		Polish = 27,
		Portuguese = 28,
		Romanian = 29,
		Russian = 30,
		SerboCroatian = 31,
		Slovak = 32,
		Slovenian = 33,
		Spanish = 34,
		Swedish = 35,
		Thai = 36,
		Turkish = 37,
		Ukrainian = 38,
		Vietnamese = 39,
		ChineseSimplified = 40,
		ChineseTraditional = 41,
		Unknown = 42,
		Hungarian_DEPRECATED = 18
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

		public static bool isEditor
		{
			get { return false; }
		}

		public static bool isPlaying
		{
			get { return true; }
		}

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

		/// <summary>The user's language from the current culture (Unknown when it names none).</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				CultureInfo culture = CultureInfo.CurrentUICulture;
				switch (culture.TwoLetterISOLanguageName)
				{
					case "af": return SystemLanguage.Afrikaans;
					case "ar": return SystemLanguage.Arabic;
					case "eu": return SystemLanguage.Basque;
					case "be": return SystemLanguage.Belarusian;
					case "bg": return SystemLanguage.Bulgarian;
					case "ca": return SystemLanguage.Catalan;
					case "zh":
						return culture.Name.Contains("Hant") || culture.Name.EndsWith("TW") || culture.Name.EndsWith("HK") || culture.Name.EndsWith("MO")
							? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
					case "cs": return SystemLanguage.Czech;
					case "da": return SystemLanguage.Danish;
					case "nl": return SystemLanguage.Dutch;
					case "en": return SystemLanguage.English;
					case "et": return SystemLanguage.Estonian;
					case "fo": return SystemLanguage.Faroese;
					case "fi": return SystemLanguage.Finnish;
					case "fr": return SystemLanguage.French;
					case "de": return SystemLanguage.German;
					case "el": return SystemLanguage.Greek;
					case "he": return SystemLanguage.Hebrew;
					case "hu": return SystemLanguage.Hungarian;
					case "is": return SystemLanguage.Icelandic;
					case "id": return SystemLanguage.Indonesian;
					case "it": return SystemLanguage.Italian;
					case "ja": return SystemLanguage.Japanese;
					case "ko": return SystemLanguage.Korean;
					case "lv": return SystemLanguage.Latvian;
					case "lt": return SystemLanguage.Lithuanian;
					case "nb":
					case "nn":
					case "no": return SystemLanguage.Norwegian;
					case "pl": return SystemLanguage.Polish;
					case "pt": return SystemLanguage.Portuguese;
					case "ro": return SystemLanguage.Romanian;
					case "ru": return SystemLanguage.Russian;
					case "sr":
					case "hr": return SystemLanguage.SerboCroatian;
					case "sk": return SystemLanguage.Slovak;
					case "sl": return SystemLanguage.Slovenian;
					case "es": return SystemLanguage.Spanish;
					case "sv": return SystemLanguage.Swedish;
					case "th": return SystemLanguage.Thai;
					case "tr": return SystemLanguage.Turkish;
					case "uk": return SystemLanguage.Ukrainian;
					case "vi": return SystemLanguage.Vietnamese;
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
