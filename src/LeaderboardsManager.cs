using System.Collections.Generic;
using UnityEngine;
using PlayFab;

/// <summary>
/// Holds the rows of the highscores list: the friends leaderboard from PlayFab, or the local
/// player's own highscore alone.
/// </summary>
public class LeaderboardsManager : Singleton<LeaderboardsManager>
{
	public delegate void LeaderboardsEvent(PlayFabErrorCode errorCode);

	/// <summary>
	/// Raised once for every GetFriendsHighScores, with the server's result, failures included.
	/// </summary>
	public event LeaderboardsEvent OnFriendsUpdated;

	/// <summary>
	/// Filled by PlayFabServerManager.GetFriendsLeaderboard or by GetLocalHighScore.
	/// </summary>
	public List<FacebookUser> facebookUsers = new List<FacebookUser>();

	/// <summary>
	/// Empties the list and asks PlayFab for the friends leaderboard, which adds the rows here.
	/// </summary>
	public void GetFriendsHighScores()
	{
		facebookUsers.Clear();

		// The handler unsubscribes itself, so each request answers exactly once.
		Singleton<PlayFabServerManager>.Instance.OnGetFriendsLeaderboard += _HandleGetFriendsLeaderboard;
		Singleton<PlayFabServerManager>.Instance.GetFriendsLeaderboard();
	}

	/// <summary>
	/// Replaces the list with one row: the player's own name and local highscore, at rank 0.
	/// </summary>
	public void GetLocalHighScore()
	{
		facebookUsers.Clear();
		facebookUsers.Add(new FacebookUser {
			id = Singleton<FacebookManager>.Instance.GetFacebookId(),
			isMe = true,
			name = Singleton<PlayFabServerManager>.Instance.GetCurrentName(),
			score = InfiniteRunner.Game.DataManager.instance.GetHighScore(),
			rank = 0
		});
	}

	private void _HandleGetFriendsLeaderboard(PlayFabErrorCode errorCode)
	{
		Singleton<PlayFabServerManager>.Instance.OnGetFriendsLeaderboard -= _HandleGetFriendsLeaderboard;

		if (OnFriendsUpdated != null)
		{
			OnFriendsUpdated(errorCode);
		}
	}
}
