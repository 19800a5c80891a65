using System.Collections;
using UnityEngine;
using PlayFab.Json;
using InfiniteRunner.Game;

/// <summary>
/// Shows the news feed in the NewsEventPopup, once per feed version of the game data. The feed is
/// fetched from the content server: its text from the feeds folder as "feed&lt;version&gt;.txt"
/// (JSON with Feed's fields), then its picture from the pictures folder. The last version shown is
/// saved, so each version is shown only once.
/// </summary>
public class FeedManager : Singleton<FeedManager>
{
	private const string _LAST_SHOWN_FEED_VERSION_SAVE_ID = "LastShownFeedVersion";

	private Coroutine _feedCoroutine;

	/// <summary>
	/// Starts fetching the feed when the game data has a feed version not yet shown; the popup
	/// opens when both the feed and its picture have arrived. Nothing is shown on any failure.
	/// </summary>
	public void ShowFeed()
	{
		CancelFeed();

		GameData gameData = Singleton<GeneralManager>.Instance.gameData;
		if (gameData == null || gameData.FeedVersion <= PlayerPrefs.GetInt(_LAST_SHOWN_FEED_VERSION_SAVE_ID, 0))
		{
			return;
		}

		_feedCoroutine = StartCoroutine(_FetchAndShowFeed(gameData.FeedVersion));
	}

	/// <summary>
	/// Stops a fetch in progress, so its popup does not open (the main menu was left or a video is
	/// about to play).
	/// </summary>
	public void CancelFeed()
	{
		if (_feedCoroutine != null)
		{
			StopCoroutine(_feedCoroutine);
			_feedCoroutine = null;
		}
	}

	private IEnumerator _FetchAndShowFeed(int feedVersion)
	{
		WWW feedWWW = new WWW(DataManager.SERVER_HOST + DataManager.SERVER_FEEDS_FOLDER + "feed" + feedVersion + ".txt");
		yield return feedWWW;

		if (!string.IsNullOrEmpty(feedWWW.error))
		{
			_feedCoroutine = null;
			yield break;
		}

		Feed feed = JsonConvert.DeserializeObject<Feed>(feedWWW.text);

		WWW pictureWWW = new WWW(DataManager.SERVER_HOST + DataManager.SERVER_PICTURES_FOLDER + feed.picture);
		yield return pictureWWW;

		_feedCoroutine = null;

		if (!string.IsNullOrEmpty(pictureWWW.error) || pictureWWW.texture == null)
		{
			yield break;
		}

		PlayerPrefs.SetInt(_LAST_SHOWN_FEED_VERSION_SAVE_ID, feedVersion);
		PlayerPrefs.Save();

		NewsEventPopup newsEventPopup = Singleton<PopupsManager>.Instance.GetPopupInstance("NewsEventPopup") as NewsEventPopup;
		newsEventPopup.SetContent(feed, pictureWWW.texture);
		newsEventPopup.Open(false);
	}
}
