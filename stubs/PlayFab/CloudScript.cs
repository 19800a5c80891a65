// Stand-in for the game's CloudScript on the PlayFab server: its actions, answered from the accounts kept on this machine and from the contests file that the operator writes beside them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PlayFab.ClientModels;
using UnityEngine;

namespace PlayFab
{
	/// <summary>
	/// The server's actions (RunCloudScript's ActionId) for the logged-in account. The contests are
	/// the operator's: PlayFabContests.json beside the accounts file holds the title data, one key
	/// per region ("contest_en") with the array of contests on offer there, each in the form of the
	/// game's ContestData and with "Winners": the winning accounts' PlayFabIds, each with its voucher
	/// ({"Code", "DiscountPercentage"}), and may have a "Voucher" for the accounts that did not win
	/// ({"Code", "DiscountPercentage", "Weigth"}: its weight in their crate). The server picks no
	/// winners itself.
	/// </summary>
	internal static class CloudScript
	{
		public const string CONTESTS_FILE_NAME = "PlayFabContests.json";
		private const string _SCORE_LEADERBOARD = "score";
		private const string _WINNERS = "Winners";
		private const string _VOUCHER = "Voucher";

		/// <summary>
		/// Runs the action for the account (whose changes the caller saves) and returns its answer;
		/// null for an action not here, and for a contest action when there is no contests file.
		/// </summary>
		public static object Run(string actionId, JObject parameters, AccountsFile accounts, AccountRecord account)
		{
			string leaderboardName = parameters.Value<string>("leaderboardName");
			int score = parameters.Value<int>("score");
			switch (actionId)
			{
				case "GetUserInfo":
					return _GetUserInfo(account);
				case "SubmitHighScore":
					account.Statistics[leaderboardName] = Math.Max(score, account.Statistics.GetValueOrDefault(leaderboardName));
					return true;
				case "GetFriendsLeaderboard":
					return _GetFriendsLeaderboard(accounts, account);
			}
			string contestsPath = Path.Combine(Application.persistentDataPath, CONTESTS_FILE_NAME);
			if (!File.Exists(contestsPath))
			{
				return null;
			}
			JObject contests = JObject.Parse(File.ReadAllText(contestsPath));
			switch (actionId)
			{
				case "GetCurrentPrizesAndResults":
					return _GetCurrentPrizesAndResults(contests, "contest_" + parameters.Value<string>("region"), account);
				case "SubmitContestResult":
					account.ContestScores[leaderboardName] = score;
					return true;
				case "OpenContestResult":
					account.OpenedContests.Add(leaderboardName);
					JObject opened = new JObject { { "success", true } };
					JObject contest = _FindContest(contests, leaderboardName);
					JToken voucher = contest?[_WINNERS]?[account.PlayFabId] ?? contest?[_VOUCHER];
					if (voucher != null)
					{
						opened["voucher"] = voucher;
					}
					Debug.Log("[PlayFab] OpenContestResult " + leaderboardName + ": " + opened.ToString(Formatting.None));
					return opened;
			}
			return null;
		}

		/// <summary>
		/// A JSON object with "userAccountInfo" (id, username, email, Facebook name), "userData"
		/// (the account's data records) and "userStatistics" (its best score per leaderboard).
		/// </summary>
		private static JObject _GetUserInfo(AccountRecord account)
		{
			UserAccountInfo accountInfo = new UserAccountInfo
			{
				PlayFabId = account.PlayFabId,
				Username = account.Username,
				PrivateInfo = new UserPrivateAccountInfo { Email = account.Email },
				FacebookInfo = account.FacebookName != null ? new UserFacebookInfo { FullName = account.FacebookName } : null
			};
			JsonSerializer serializer = JsonSerializer.Create(new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
			return new JObject
			{
				{ "userAccountInfo", JObject.FromObject(accountInfo, serializer) },
				{ "userData", JObject.FromObject(account.Data, serializer) },
				{ "userStatistics", JObject.FromObject(account.Statistics) }
			};
		}

		/// <summary>
		/// The account and the accounts of this machine linked to its Facebook user, ranked by their
		/// best "score" (Position from 0).
		/// </summary>
		private static JArray _GetFriendsLeaderboard(AccountsFile accounts, AccountRecord account)
		{
			IEnumerable<AccountRecord> friends = accounts.Accounts
				.Where(other => other.PlayFabId == account.PlayFabId || (account.FacebookId != null && other.FacebookId == account.FacebookId))
				.OrderByDescending(other => other.Statistics.GetValueOrDefault(_SCORE_LEADERBOARD));
			return new JArray(friends.Select((friend, position) => new JObject
			{
				{ "PlayFabId", friend.PlayFabId },
				{ "FacebookId", friend.FacebookId },
				{ "DisplayName", friend.FacebookName ?? friend.Username },
				{ "Score", friend.Statistics.GetValueOrDefault(_SCORE_LEADERBOARD) },
				{ "Position", position }
			}));
		}

		/// <summary>
		/// "titleData": the region's contests on offer, those not ended (as the JSON text of their
		/// array), and each contest the account has submitted a result for and not yet opened, under
		/// its leaderboard name: finished once its EndTime has passed, won when the file names the
		/// account among its winners. "completedContests": the leaderboard names of the submitted
		/// results.
		/// </summary>
		private static JObject _GetCurrentPrizesAndResults(JObject contests, string regionKey, AccountRecord account)
		{
			JObject titleData = new JObject();
			if (contests[regionKey] is JArray offered)
			{
				titleData[regionKey] = new JArray(offered.Children<JObject>().Where(contest => !_HasEnded(contest)).Select(_WithoutVouchers)).ToString(Formatting.None);
			}
			foreach (string leaderboardName in account.ContestScores.Keys.Except(account.OpenedContests))
			{
				JObject contest = _FindContest(contests, leaderboardName);
				if (contest != null)
				{
					JObject entered = _WithoutVouchers(contest);
					entered["IsFinished"] = _HasEnded(contest);
					entered["PlayerHasWon"] = contest[_WINNERS]?[account.PlayFabId] != null;
					titleData[leaderboardName] = entered.ToString(Formatting.None);
				}
			}
			return new JObject { { "titleData", titleData }, { "completedContests", new JArray(account.ContestScores.Keys) } };
		}

		/// <summary>
		/// The contest of that leaderboard name, in any region; null when the file has none.
		/// </summary>
		private static JObject _FindContest(JObject contests, string leaderboardName)
		{
			return contests.Properties().SelectMany(region => region.Value.Children<JObject>())
				.FirstOrDefault(contest => contest.Value<string>("LeaderboardName") == leaderboardName);
		}

		/// <summary>
		/// Whether the contest's EndTime (local time, unless it names its zone) has passed.
		/// </summary>
		private static bool _HasEnded(JObject contest)
		{
			return contest.Value<DateTime>("EndTime").ToUniversalTime() <= DateTime.UtcNow;
		}

		/// <summary>
		/// The contest as the players see it: without its winners and the losers' voucher.
		/// </summary>
		private static JObject _WithoutVouchers(JObject contest)
		{
			JObject copy = (JObject)contest.DeepClone();
			copy.Remove(_WINNERS);
			copy.Remove(_VOUCHER);
			return copy;
		}
	}
}
