/*
 * Builds the score rows. FillScoreList sorts the leaderboard manager's shared facebookUsers list
 * by rank in place and creates one ScoreItem per entry under this transform, and Empty hands every
 * created row back to the resources manager. Init must run before either, since it creates the
 * tracking list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using PlayFab.ClientModels;

/*
	ScoreListItem handles populating the score list with score items
*/
public class ScoreListItem : MonoBehaviour
{
	private List<ScoreItem> _scoreItems;

	public void Init()
	{
		_scoreItems = new List<ScoreItem>();
	}

	public void Empty()
	{
		foreach (var scoreItem in _scoreItems)
		{
			Singleton<ResourcesManager>.Instance.RemoveResourceInstance(scoreItem.gameObject, false);
		}

		// The rows were released above, so a new list replaces the old references.
		_scoreItems = new List<ScoreItem>();
	}

	public void FillScoreList()
	{	
		// Sort friends list based on rank
		Singleton<LeaderboardsManager>.Instance.facebookUsers.Sort((a, b) =>
		{
			return a.rank.CompareTo(b.rank);
		});

		for (int i = 0; i < Singleton<LeaderboardsManager>.Instance.facebookUsers.Count; ++i)
		{
			_AddScoreItem(Singleton<LeaderboardsManager>.Instance.facebookUsers[i]);
		}
	}

	private ScoreItem _AddScoreItem(FacebookUser facebookUser)
	{
		var scoreItem = Singleton<ResourcesManager>.Instance.GetResourceInstance("UI/Views/Leaderboards/ScoreItem", null).GetComponent<ScoreItem>();

		// Ranks are zero-based, so rank 0 is displayed as 1.
		scoreItem.SetContent(facebookUser, facebookUser.rank + 1);
		// Passing false keeps the row's local layout values instead of its world position when it
		// moves under the list.
		scoreItem.transform.SetParent(transform, false);
		
		_scoreItems.Add(scoreItem);

		return scoreItem;
	}
}
