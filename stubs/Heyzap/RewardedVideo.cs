// Stand-in for the Heyzap ads SDK (rewarded video): a fetched video is ready and, shown, plays to its end at once; "no video" only when a test asks for it.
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
		/// FOR TESTS ONLY; the program never sets it. While true, a fetch finds no video.
		/// </summary>
		public static bool TestNoVideo;

		private static bool _videoReady;

		/// <summary>
		/// Starts the SDK for the publisher.
		/// </summary>
		public static void Start(string publisherId)
		{
		}

		/// <summary>
		/// Fetches a video; answers whether one is ready.
		/// </summary>
		public static void Fetch(Action<bool> onFetched)
		{
			NextFrame.Run(() =>
			{
				_videoReady = !TestNoVideo;
				onFetched(_videoReady);
			});
		}

		public static bool IsAvailable()
		{
			return _videoReady;
		}

		/// <summary>
		/// Shows the fetched video, which plays to its end at once (printed): answers Completed, or
		/// NotShown when none is ready. Either way the next show needs a new fetch.
		/// </summary>
		public static void Show(Action<RewardedVideoResult> onFinished)
		{
			RewardedVideoResult result = _videoReady ? RewardedVideoResult.Completed : RewardedVideoResult.NotShown;
			_videoReady = false;
			Console.WriteLine(result == RewardedVideoResult.Completed ? "Ads: rewarded video played to its end" : "Ads: no video to show");
			NextFrame.Run(() => onFinished(result));
		}

		/// <summary>
		/// Forgets the fetched video and the test switch (PlugInHost.Reset).
		/// </summary>
		internal static void ResetStandIn()
		{
			TestNoVideo = false;
			_videoReady = false;
		}
	}
}
