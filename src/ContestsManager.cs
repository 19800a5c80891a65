/*
 * Builds contest lists from PlayFab title data and submits scores. UpdateCurrentPrizesAndResults
 * sets the region, subscribes a one-shot handler and requests the data. The handler parses the
 * entries, sorts them into results or prizes, and raises OnPrizesAndResultsUpdated with the error
 * code even on failure. SubmitCompletion uses the same one-shot pattern for currentContest, which
 * must be set first. SetPrizeIcon is a coroutine that downloads an image into a UI Image.
 */
using System.Collections.Generic;
using PlayFab;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ContestsManager : Singleton<ContestsManager> {

    const string CONTEST_PREFIX = "contest_";

    private List<ContestItem> _contestPrizes;
    private List<ContestItem> _contestResults;

    private ContestItem _currentContest;

    string _contestRegion = "en";

    public delegate void ContestEvent(PlayFabErrorCode errorCode);
    public event ContestEvent OnPrizesAndResultsUpdated;
    public event ContestEvent OnCompletionSubmit;

    public override void Init() {
        _contestPrizes = new List<ContestItem>();
        _contestResults = new List<ContestItem>();

        _currentContest = null;
    }

    public void UpdateCurrentPrizesAndResults() {
        // New lists replace the old ones, so lists obtained earlier keep their old contents; after
        // a failed request both stay empty.
        _contestPrizes = new List<ContestItem>();
        _contestResults = new List<ContestItem>();

        Singleton<PlayFabServerManager>.Instance.SetUserRegion(_contestRegion);
        Singleton<PlayFabServerManager>.Instance.OnGetCurrentPrizesAndResults += _UpdateCurrentPrizesAndResults;
        Singleton<PlayFabServerManager>.Instance.GetCurrentPrizesAndResults();
    }

    void _UpdateCurrentPrizesAndResults(PlayFabErrorCode errorCode) {
        // Unsubscribing first keeps the handler from running on later, unrelated responses.
        Singleton<PlayFabServerManager>.Instance.OnGetCurrentPrizesAndResults -= _UpdateCurrentPrizesAndResults;

        if(errorCode == PlayFabErrorCode.Success) {
            Dictionary<string, ContestItem> currentContests = new Dictionary<string, ContestItem>();

            foreach(KeyValuePair<string, string> entry in Singleton<PlayFabServerManager>.Instance.titleData) {
                // The region key holds an array of contests keyed by leaderboard name; completion
                // comes from completedContests, and the first occurrence of a name wins.
                if(entry.Key == CONTEST_PREFIX + _contestRegion) {
                    ContestData[] contestDataArray = PlayFab.Json.JsonConvert.DeserializeObject<ContestData[]>(entry.Value);

                    for(int i = 0; i < contestDataArray.Length; i++) {
                        if(!currentContests.ContainsKey((contestDataArray[i].LeaderboardName))) {
                            currentContests.Add(contestDataArray[i].LeaderboardName, new ContestItem(contestDataArray[i], Singleton<PlayFabServerManager>.Instance.completedContests.Contains(contestDataArray[i].LeaderboardName)));
                        }
                    }
                } else {
                    // Any other key is read as a single contest marked completed and named by the
                    // key; it replaces an entry already added under the same name.
                    ContestItem contestItem = new ContestItem(PlayFab.Json.JsonConvert.DeserializeObject<ContestData>(entry.Value), true, entry.Key);
                    
                    if(!currentContests.ContainsKey(entry.Key)) {
                        currentContests.Add(entry.Key, contestItem);
                    } else {
                        currentContests[entry.Key] = contestItem;
                    }
                }
            }

            foreach(ContestItem contestItem in currentContests.Values) {
                // A contest counts as a result only if the player completed it and it is finished;
                // everything else is a prize.
                if(contestItem.completedByPlayer && contestItem.isFinished) {
                    _contestResults.Add(contestItem);
                } else {
                    _contestPrizes.Add(contestItem);
                }
            }
        }

        if(OnPrizesAndResultsUpdated != null) {
            OnPrizesAndResultsUpdated(errorCode);
        }
    }

    public void SubmitCompletion(int score) {
        Singleton<PlayFabServerManager>.Instance.OnSubmitContestResult += _HandleCompletionSubmit;
        // Reads currentContest.leaderboardName, so a null currentContest throws here after the
        // handler is already subscribed.
        Singleton<PlayFabServerManager>.Instance.SubmitContestResult(currentContest.leaderboardName, score);
    }

    public IEnumerator SetPrizeIcon(Image target, string imageUrl) {
        WWW www = new WWW(imageUrl);

        yield return www;

        // The target is checked after the wait because it may have been destroyed meanwhile; a
        // Vector2.zero pivot puts the sprite origin at its bottom-left.
        if(target != null && string.IsNullOrEmpty(www.error) && www.texture != null) {
            target.sprite = Sprite.Create(www.texture, new Rect(0, 0, www.texture.width, www.texture.height), Vector2.zero);

            target.gameObject.SetActive(true);
        }
    }

    public void RemoveResultItem(ContestItem contestItem) {
        _contestResults.Remove(contestItem);
    }

    void _HandleCompletionSubmit(PlayFabErrorCode errorCode) {
        Singleton<PlayFabServerManager>.Instance.OnSubmitContestResult -= _HandleCompletionSubmit;

        if(OnCompletionSubmit != null) {
            OnCompletionSubmit(errorCode);
        }
    }

    public List<ContestItem> contestPrizes {
        get {
            return _contestPrizes;
        }
    }

    public List<ContestItem> contestResults {
        get {
            return _contestResults;
        }
    }

    public ContestItem currentContest {
        get {
            return _currentContest;
        }
        set {
            _currentContest = value;
        }
    }
}
