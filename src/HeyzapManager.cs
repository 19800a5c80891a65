using UnityEngine;
using Heyzap;

/// <summary>
/// Wraps the Heyzap SDK's rewarded videos: fetching one, asking whether one is ready and showing
/// it. After every show the next video is fetched.
/// </summary>
public class HeyzapManager : Singleton<HeyzapManager>
{
	private const string _PUBLISHER_ID = "YOUR_PUBLISHER_ID";

	public delegate void HeyzapEvent(bool success);

	/// <summary>
	/// Raised when a fetch ends; true when a video is ready to show.
	/// </summary>
	public event HeyzapEvent OnFetchCompleted;

	/// <summary>
	/// Raised when a show ends; true only when the video was watched to the end, which earns the
	/// reward.
	/// </summary>
	public event HeyzapEvent OnAdFinished;

	private void Awake()
	{
		RewardedVideo.Start(_PUBLISHER_ID);
	}

	public void FetchVideo()
	{
		RewardedVideo.Fetch(_HandleFetchCompleted);
	}

	public bool IsVideoAvailable()
	{
		return RewardedVideo.IsAvailable();
	}

	/// <summary>
	/// Shows the fetched video. When none could be shown, the player is told so in an alert.
	/// </summary>
	public void ShowVideo()
	{
		RewardedVideo.Show(_HandleShowFinished);
	}

	private void _HandleFetchCompleted(bool available)
	{
		if (OnFetchCompleted != null)
		{
			OnFetchCompleted(available);
		}
	}

	private void _HandleShowFinished(RewardedVideoResult result)
	{
		if (result == RewardedVideoResult.NotShown)
		{
			Singleton<ViewsManager>.Instance.ShowAlertPopup(LanguageTextIDs.NO_VIDEO_AVAILABLE_POPUP_TITLE, LanguageTextIDs.NO_VIDEO_AVAILABLE_POPUP_MESSAGE, "OK", true);
		}

		if (OnAdFinished != null)
		{
			OnAdFinished(result == RewardedVideoResult.Completed);
		}

		// The next video is fetched at once; its OnFetchCompleted brings the reward buttons back.
		FetchVideo();
	}
}
