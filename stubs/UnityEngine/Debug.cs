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

		public static void Log(object message, Object context)
		{
			Write(string.Empty, message);
		}

		public static void LogFormat(string format, params object[] args)
		{
			Write(string.Empty, string.Format(format, args));
		}

		public static void LogWarning(object message)
		{
			Write("Warning: ", message);
		}

		public static void LogWarning(object message, Object context)
		{
			Write("Warning: ", message);
		}

		public static void LogWarningFormat(string format, params object[] args)
		{
			Write("Warning: ", string.Format(format, args));
		}

		public static void LogError(object message)
		{
			Write("Error: ", message);
		}

		public static void LogError(object message, Object context)
		{
			Write("Error: ", message);
		}

		public static void LogErrorFormat(string format, params object[] args)
		{
			Write("Error: ", string.Format(format, args));
		}

		public static void LogException(Exception exception)
		{
			Write("Exception: ", exception);
		}

		public static void LogException(Exception exception, Object context)
		{
			Write("Exception: ", exception);
		}

		private static void Write(string prefix, object message)
		{
			Console.Error.WriteLine(prefix + (message == null ? "Null" : message.ToString()));
		}
	}
}
