// Stand-in for Unity's Debug: the log goes to standard error.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Writes log lines to standard error ("Warning: " / "Error: " prefixes for those levels).
	/// </summary>
	public static class Debug
	{
		public static void Log(object message)
		{
			Write(string.Empty, message);
		}

		public static void LogWarning(object message)
		{
			Write("Warning: ", message);
		}

		public static void LogError(object message)
		{
			Write("Error: ", message);
		}

		public static void LogException(Exception exception)
		{
			Write("Exception: ", exception);
		}

		private static void Write(string prefix, object message)
		{
			Console.Error.WriteLine(prefix + (message == null ? "Null" : message.ToString()));
		}
	}
}
