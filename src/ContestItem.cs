/*
 * Wraps a ContestData with read-only accessors and a completed-by-player flag. It derives the time
 * left from EndTime and builds the image address by prefixing a fixed base URL.
 */
using System;
using UnityEngine;

public class ContestItem
{
	private ContestData _contestData;
	private bool _completedByPlayer;

	public ContestItem(ContestData contestDataIn, bool completedByPlayerIn = false, string overwriteLeaderboardName = null)
	{
		_contestData = contestDataIn;
		_completedByPlayer = completedByPlayerIn;

		// A null or empty override keeps the data's own name. Otherwise the passed ContestData
		// object itself is changed, since it is held by reference.
		if (!string.IsNullOrEmpty(overwriteLeaderboardName))
		{
			_contestData.LeaderboardName = overwriteLeaderboardName;
		}
	}

	public string leaderboardName
	{
		get { return _contestData.LeaderboardName; }
	}

	public string prizeDescription
	{
		get { return _contestData.PriceDescription; }
	}

	public int targetAmount
	{
		get { return _contestData.TargetAmount; }
	}
	
	public int price
	{
		get { return _contestData.Price; }
	}

	public TimeSpan timeLeft
	{
		// This uses local time and goes negative once EndTime has passed.
		get { return _contestData.EndTime - DateTime.Now; }
	}
	
	public bool isFinished
	{
		get { return _contestData.IsFinished; }
	}

	public bool completedByPlayer
    {
        get { return _completedByPlayer; }
    }

	public bool playerHasWon
    {
        get { return _contestData.PlayerHasWon; }
    }

	public string imageUrl
	{
		get { return "http://cdn.gamestudio.example/contests/" + _contestData.ImageUrl; }
	}
}
