/*
 * Runs the post-run missions screen as a chain of callbacks. Show records the surprise crate
 * count, resets missions and achievements, and starts ReplaceAndReward. It then submits a contest
 * score, shows a contest failure popup, or goes straight to the crate step. Each later step either
 * opens one popup and continues from that popup's close event, or calls the next handler directly
 * with null when it has nothing to show. The order is contest result, crate reveal, weekly
 * challenge reward, mission replace animation, a second crate reveal, and finally the Next button.
 */
using UnityEngine;

public class EndGameMissionsView : View
{
    private CurrentMissionsItem _currentMissionsItem;
    private CurrentResourcesItem _currentResourcesItem;
    private GameObject _nextButton;

    /// <summary>
    /// Crate count taken in Show before this screen's mission rewards. A positive value makes
    /// _HandleContestCompletionPopupClosed open the first reveal popup and spend one crate.
    /// </summary>
    private int _surpriseCratesAmountBeforeMissionsRewards;

    protected override void _Init()
    {
        base._Init();

        this._currentMissionsItem = this.transform.Find("CenterPanel/CurrentMissionsItem").GetComponent<CurrentMissionsItem>();
        this._currentMissionsItem.Init();

        this._currentResourcesItem = this.transform.Find("TopPanel/CurrentResourcesItem").GetComponent<CurrentResourcesItem>();
        this._currentResourcesItem.Init(true);

        // Subscribed once here and removed in OnDestroy. Each time the missions item finishes its
        // replace-and-reward display, the chain moves on to the second crate step.
        this._currentMissionsItem.OnShowReplaceAndRewardCompleted += this._HandleShowReplaceAndRewardCompleted;

        this._nextButton = this.transform.Find("BottomPanel/NextButton").gameObject;

        this._surpriseCratesAmountBeforeMissionsRewards = 0;
    }

    public void OnDestroy()
    {
        if (this._currentMissionsItem != null)
        {
            this._currentMissionsItem.OnShowReplaceAndRewardCompleted -= this._HandleShowReplaceAndRewardCompleted;
        }
    }

    public override void Show()
    {
        base.Show();

        this.gameObject.SetActive(true);

        InfiniteRunner.Game.GameManager.instance.DispatchRunCompletedEvent();

        // Read before ReplaceAndReward runs, so this reflects the crates held before this screen's
        // mission rewards. _HandleShowReplaceAndRewardCompleted reads the live count again later.
        this._surpriseCratesAmountBeforeMissionsRewards = InfiniteRunner.Game.DataManager.instance.GetConsumableAmount("Surprise crate");

        Singleton<MissionsManager>.Instance.ResetCurrentMissionsForNewRun(true);
        Singleton<AchievementsManager>.Instance.ResetCurrentAchievementsForNewRun(true);

        this._currentMissionsItem.Show();
        this._currentResourcesItem.Show();

        Singleton<MissionsManager>.Instance.ReplaceAndReward();

        // Stays hidden until _HandleMissionsSurpriseRevealCompleted ends the chain.
        this._nextButton.SetActive(false);

        // With a contest, a score at or above the target is submitted (for example, target 5000
        // and score 5000 submits, because the check is >=). A lower score opens the failure popup.
        // With no contest, the chain skips straight to the crate step.
        if (Singleton<ContestsManager>.Instance.currentContest != null)
        {
            if (InfiniteRunner.Game.DataManager.instance.GetScore() >= Singleton<ContestsManager>.Instance.currentContest.targetAmount)
            {
                // Input stays blocked while the submit is pending; _HandleContestCompletionSubmit
                // re-enables it when the result arrives.
                Singleton<ViewsManager>.Instance.DisableInteraction(true);

                Singleton<ContestsManager>.Instance.OnCompletionSubmit += this._HandleContestCompletionSubmit;
                Singleton<ContestsManager>.Instance.SubmitCompletion(InfiniteRunner.Game.DataManager.instance.GetScore());
            }
            else
            {
                ContestFailurePopup popup = Singleton<PopupsManager>.Instance.GetPopupInstance("ContestFailurePopup") as ContestFailurePopup;
                popup.SetContestFailurePopupContent(Singleton<ContestsManager>.Instance.currentContest);
                popup.OnCloseCompleted += this._HandleContestCompletionPopupClosed;
                popup.Open(false);
            }
        }
        else
        {
            Singleton<ViewsManager>.Instance.EnableInteraction();

            // Passing null makes the handler skip its popup unsubscribe.
            this._HandleContestCompletionPopupClosed(null);
        }
    }

    public override void Hide()
    {
        base.Hide();

        this._currentMissionsItem.Hide();
        this._currentResourcesItem.Hide();

        // Removing a handler that was never added is harmless for C# events, so this runs even
        // when no contest was submitted.
        Singleton<ContestsManager>.Instance.OnCompletionSubmit -= this._HandleContestCompletionSubmit;
    }

    public override void GoBack()
    {
        InfiniteRunner.Game.GameManager.instance.BackToMainMenu();
    }

    public void HandleNextButtonClicked()
    {
        Singleton<ViewsManager>.Instance.ShowView(END_GAME_SCORE_VIEW);
    }

    /// <summary>
    /// On Success, the success popup opens and its close continues the chain. Any other code opens
    /// a retry confirm: confirming resubmits the score, and cancelling skips to the crate step.
    /// </summary>
    private void _HandleContestCompletionSubmit(PlayFab.PlayFabErrorCode errorCode)
    {
        Singleton<ViewsManager>.Instance.EnableInteraction();

        if (errorCode == PlayFab.PlayFabErrorCode.Success)
        {
            ContestSuccesPopup popup = Singleton<PopupsManager>.Instance.GetPopupInstance("ContestSuccessPopup") as ContestSuccesPopup;
            popup.SetContestSuccessPopupContent(Singleton<ContestsManager>.Instance.currentContest);
            popup.OnCloseCompleted += this._HandleContestCompletionPopupClosed;
            popup.Open(false);
        }
        else
        {
            string titleText = Singleton<LanguageManager>.Instance.GetLanguageText("Contest completion submit failure title");
            string messageText = Singleton<LanguageManager>.Instance.GetLanguageText("Contest completion submit failure message");
            string cancelButtonText = Singleton<LanguageManager>.Instance.GetLanguageText("Contest completion submit failure cancel").ToUpper();
            string confirmButtonText = Singleton<LanguageManager>.Instance.GetLanguageText("Contest completion submit failure confirm").ToUpper();

            ConfirmPopup popup = Singleton<PopupsManager>.Instance.GetPopupInstance("ConfirmPopup") as ConfirmPopup;
            popup.SetConfirmPopupContent(titleText, messageText, cancelButtonText, confirmButtonText);
            popup.OnConfirmed += this._HandleRetryConfirmed;
            popup.OnCancelled += this._HandleRetryCancelled;
            popup.Open(false);
        }
    }

    /// <summary>
    /// First crate reveal, driven by the count stored in Show. Skipped with a null call when that
    /// count was zero.
    /// </summary>
    private void _HandleContestCompletionPopupClosed(Popup popup)
    {
        if (popup != null)
        {
            popup.OnCloseCompleted -= this._HandleContestCompletionPopupClosed;
        }

        if (this._surpriseCratesAmountBeforeMissionsRewards > 0)
        {
            SurpriseRevealPopup surprisePopup = Singleton<PopupsManager>.Instance.GetPopupInstance("SurpriseRevealPopup") as SurpriseRevealPopup;
            surprisePopup.SetSurpriseRevealPopupContent();
            surprisePopup.OnCloseCompleted += this._HandleGameSurpriseRevealCompleted;
            surprisePopup.Open(false);

            // Spends one crate for the reveal that was just opened.
            InfiniteRunner.Game.DataManager.instance.AddToConsumableAmount(-1, "Surprise crate", false);
        }
        else
        {
            this._HandleGameSurpriseRevealCompleted(null);
        }
    }

    private void _HandleRetryConfirmed(Popup popup)
    {
        ConfirmPopup confirmPopup = popup as ConfirmPopup;
        confirmPopup.OnConfirmed -= this._HandleRetryConfirmed;
        confirmPopup.OnCancelled -= this._HandleRetryCancelled;

        // The OnCompletionSubmit subscription from Show is still in place, so the retry result
        // comes back to _HandleContestCompletionSubmit.
        Singleton<ViewsManager>.Instance.DisableInteraction(true);

        Singleton<ContestsManager>.Instance.SubmitCompletion(InfiniteRunner.Game.DataManager.instance.GetScore());
    }

    private void _HandleRetryCancelled(Popup popup)
    {
        ConfirmPopup confirmPopup = popup as ConfirmPopup;
        confirmPopup.OnConfirmed -= this._HandleRetryConfirmed;
        confirmPopup.OnCancelled -= this._HandleRetryCancelled;

        this._HandleContestCompletionPopupClosed(null);
    }

    private void _HandleGameSurpriseRevealCompleted(Popup popup)
    {
        if (popup != null)
        {
            popup.OnCloseCompleted -= this._HandleGameSurpriseRevealCompleted;
        }

        // The reward popup opens only when the challenge has not been rewarded and the collected
        // count is exactly 20. A count of 19 or 21 skips it.
        if (!Singleton<WeeklyChallengeManager>.Instance.challengeRewarded && Singleton<WeeklyChallengeManager>.Instance.collectedPickupAmount == 20)
        {
            WeeklyChallengeRewardPopup weeklyChallengePopup = Singleton<PopupsManager>.Instance.GetPopupInstance("WeeklyChallengeRewardPopup") as WeeklyChallengeRewardPopup;
            weeklyChallengePopup.SetWeeklyChallengeRewardPopupContent();
            weeklyChallengePopup.OnCloseCompleted += this._HandleWeeklyChallengeRewardCompleted;
            weeklyChallengePopup.Open(false);
        }
        else
        {
            this._HandleWeeklyChallengeRewardCompleted(null);
        }
    }

    private void _HandleWeeklyChallengeRewardCompleted(Popup popup)
    {
        if (popup != null)
        {
            popup.OnCloseCompleted -= this._HandleWeeklyChallengeRewardCompleted;
        }

        // Input is blocked while the missions item animates; _HandleShowReplaceAndRewardCompleted
        // re-enables it.
        Singleton<ViewsManager>.Instance.DisableInteraction(false);

        this._currentMissionsItem.ShowReplaceAndReward();
    }

    private void _HandleShowReplaceAndRewardCompleted()
    {
        Singleton<ViewsManager>.Instance.EnableInteraction();

        // Second reveal, using the live count after the first reveal spent one. With 2 crates at
        // Show, the first reveal leaves 1 and this one opens. With 1 crate, the first reveal
        // leaves 0 and this one is skipped unless the count grew in between.
        if (InfiniteRunner.Game.DataManager.instance.GetConsumableAmount("Surprise crate") > 0)
        {
            SurpriseRevealPopup surprisePopup = Singleton<PopupsManager>.Instance.GetPopupInstance("SurpriseRevealPopup") as SurpriseRevealPopup;
            surprisePopup.SetSurpriseRevealPopupContent();
            surprisePopup.OnCloseCompleted += this._HandleMissionsSurpriseRevealCompleted;
            surprisePopup.Open(false);

            InfiniteRunner.Game.DataManager.instance.AddToConsumableAmount(-1, "Surprise crate", false);
        }
        else
        {
            this._HandleMissionsSurpriseRevealCompleted(null);
        }
    }

    private void _HandleMissionsSurpriseRevealCompleted(Popup popup)
    {
        if (popup != null)
        {
            popup.OnCloseCompleted -= this._HandleMissionsSurpriseRevealCompleted;
        }

        // End of the chain: the player can now move on to the score view.
        this._nextButton.SetActive(true);
    }
}
