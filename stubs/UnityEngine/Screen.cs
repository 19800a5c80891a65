// Stand-in for Unity's Screen and SleepTimeout: a 1080x1920 portrait phone screen.
namespace UnityEngine
{
	public sealed class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	/// <summary>The screen of a 1080x1920 portrait phone; SetResolution changes it.</summary>
	public static class Screen
	{
		private static int _width = 1080;
		private static int _height = 1920;

		internal static void Reset()
		{
			_width = 1080;
			_height = 1920;
			sleepTimeout = SleepTimeout.SystemSetting;
			fullScreen = true;
		}

		public static int width
		{
			get { return _width; }
		}

		public static int height
		{
			get { return _height; }
		}

		public static bool fullScreen { get; set; } = true;

		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			_width = width;
			_height = height;
			fullScreen = fullscreen;
		}
	}
}
