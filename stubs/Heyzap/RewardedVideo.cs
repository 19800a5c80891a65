// Stand-in for the Heyzap ads SDK (rewarded video): no ad is ever available, so none is shown.
using System;
using UnityEngine;
using PlugInStandIns;

namespace Heyzap
{
	/// <summary>
	/// How a request to show a rewarded video ended.
	/// </summary>
	public enum RewardedVideoResult
	{
		NotShown,
		Incomplete,
		Completed
	}

	/// <summary>
	/// The rewarded-video calls the game's HeyzapManager makes. Answers reach their callbacks on a
	/// later frame, as the SDK's are.
	/// </summary>
	public static class RewardedVideo
	{
		/// <summary>
		/// Starts the SDK for the publisher.
		/// </summary>
		public static void Start(string publisherId)
		{
		}

		/// <summary>
		/// Fetches a video; answers false: no ad is available.
		/// </summary>
		public static void Fetch(Action<bool> onFetched)
		{
			NextFrame.Run(() => onFetched(false));
		}

		/// <summary>
		/// Always false: no video has been fetched.
		/// </summary>
		public static bool IsAvailable()
		{
			return false;
		}

		/// <summary>
		/// Shows the fetched video; there is none, so it answers NotShown.
		/// </summary>
		public static void Show(Action<RewardedVideoResult> onFinished)
		{
			Debug.Log("Ads: no video to show (stand-in)");
			NextFrame.Run(() => onFinished(RewardedVideoResult.NotShown));
		}
	}
}
