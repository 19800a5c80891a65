// Stand-in for the Soomla plug-in's base namespace (Soomla): the game only imports it.
using UnityEngine;

namespace Soomla
{
	/// <summary>
	/// Writes the store stand-in's lines to the log, each marked "[Soomla]".
	/// </summary>
	internal static class SoomlaUtils
	{
		public static void Log(string message)
		{
			Debug.Log("[Soomla] " + message);
		}
	}
}
