/*
 * Friends section of the leaderboards screen. Show chooses between a Facebook login or permission
 * button with local scores, and an invite button with friends' scores fetched through the
 * leaderboards manager. The rewarded login button replaces the plain one until the login reward is
 * earned. Show subscribes to three manager events and Hide removes them, so the handlers only run
 * while visible. Each request disables interaction and its result handler enables it again. A
 * successful login grants the coin reward once, then loads friends' scores after the reward popup
 * closes, and a failed fetch falls back to local scores with a retry popup.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using PlayFab;

/*
	FriendsScoresView represents the view for the friends scores data of the leaderboards screen.
*/
public class FriendsScoresView : View
{
	private ScrollRect _scrollRect;
	private GameObject _facebookLoginGameObject;
	/// <summary>
	/// Shown instead of the plain login button until the Facebook reward has been earned.
	/// </summary>
	private GameObject _rewardedFacebookLoginGameObject;
	private GameObject _inviteFriendsGameObject;
	private Text _facebookLoginButtonText;
	private Text _rewardedFacebookLoginButtonText;
	private Text _rewardedFacebookLoginbuttonSubtext;
	/// <summary>
	/// Container that creates and removes the score rows.
	/// </summary>
	private ScoreListItem _scoreListItem;

	protected override void _Init()
	{
		base._Init();

		_scrollRect = transform.Find("CenterPanel").GetComponent<ScrollRect>();
		_facebookLoginGameObject = _scrollRect.transform.Find("ScrollContent/FacebookLoginButton").gameObject;
		_rewardedFacebookLoginGameObject = _scrollRect.transform.Find("ScrollContent/RewardedFacebookLoginButton").gameObject;
		_inviteFriendsGameObject = _scrollRect.transform.Find("ScrollContent/InviteFacebookFriendsButton").gameObject;
		_facebookLoginButtonText = _facebookLoginGameObject.transform.Find("Text").GetComponent<Text>();
		_rewardedFacebookLoginButtonText = _rewardedFacebookLoginGameObject.transform.Find("Text").GetComponent<Text>();
		_rewardedFacebookLoginbuttonSubtext = _rewardedFacebookLoginGameObject.transform.Find("SubtextPanel/Subtext").GetComponent<Text>();
		_scoreListItem = _scrollRect.transform.Find("ScrollContent/ScoreListItem").GetComponent<ScoreListItem>();
		// Creates the row list, so it must run before Show calls Empty or FillScoreList.
		_scoreListItem.Init();
	}

	public override void Show()
	{
		base.Show();

		gameObject.SetActive(true);

		// Added on every Show and removed in Hide; a second Show without Hide would run each
		// handler twice.
		Singleton<LeaderboardsManager>.Instance.OnFriendsUpdated += _HandleHighscoresReceived;
		Singleton<FacebookManager>.Instance.OnAddReadPermissions += _HandleFacebookAddReadPermissions;
		Singleton<FacebookManager>.Instance.OnInviteFacebookFriends += _HandleInviteFacebookFriends;

		var facebookRewardEarned = InfiniteRunner.Game.DataManager.instance.GetFacebookRewardEarned();
		// Set false only in the branch where the user is logged in and has granted the friends
		// permission.
		var showLocalLeaderboards = true;
			
		// Exactly one of the two login buttons is visible at this point, depending on the reward
		// flag.
		_facebookLoginGameObject.SetActive(facebookRewardEarned);
		_rewardedFacebookLoginGameObject.SetActive(!facebookRewardEarned);
		_inviteFriendsGameObject.SetActive(false);

		// Not logged in
		if (!Singleton<FacebookManager>.Instance.IsLoggedIn())
		{
			if (facebookRewardEarned)
			{
				_facebookLoginButtonText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Facebook login").ToUpper();
			}
			else
			{
				_rewardedFacebookLoginButtonText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Facebook login").ToUpper();
				// The amount passed to the text is the same 1000 coins credited in
				// _HandleFacebookAddReadPermissions.
				_rewardedFacebookLoginbuttonSubtext.text = string.Format(Singleton<LanguageManager>.Instance.GetLanguageText("Get like us reward"), 1000);
			}
		}
		// No permissions
		else if (!Singleton<FacebookManager>.Instance.ContainsPermissions(new HashSet<string>() { "user_friends" }))
		{
			// Logged in but without the friends permission, so the button asks for permissions
			// instead of login.
			if (facebookRewardEarned)
			{
				_facebookLoginButtonText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Facebook permissions").ToUpper();
			}
			else
			{
				_rewardedFacebookLoginButtonText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Facebook permissions").ToUpper();
				_rewardedFacebookLoginbuttonSubtext.text = string.Format(Singleton<LanguageManager>.Instance.GetLanguageText("Get like us reward"), 1000);
			}
		}
		// Logged in + permissions
		else
		{
			// Friends' scores will come from the leaderboards manager instead, and the invite
			// button replaces both login buttons.
			showLocalLeaderboards = false;

			_facebookLoginGameObject.SetActive(false);
			_rewardedFacebookLoginGameObject.SetActive(false);
			_inviteFriendsGameObject.SetActive(true);
		}

		// Show the local highscores if the user is not logged in with permissions
		if (showLocalLeaderboards)
		{
			_ShowLocalLeaderboards();
			Singleton<ViewsManager>.Instance.EnableInteraction();
		}
		// If logged in, get the friends highscores from PlayFab
		else
		{
			// Interaction stays disabled until _HandleHighscoresReceived gets the result.
			Singleton<ViewsManager>.Instance.DisableInteraction(true);
			Singleton<LeaderboardsManager>.Instance.GetFriendsHighScores();
		}
	}

	public override void Hide()
	{
		base.Hide();

		// A normalized vertical position of 1 is the top, so the list reopens scrolled to its
		// first row.
		_scoreListItem.Empty();
		_scrollRect.verticalNormalizedPosition = 1;

		Singleton<LeaderboardsManager>.Instance.OnFriendsUpdated -= _HandleHighscoresReceived;
		Singleton<FacebookManager>.Instance.OnAddReadPermissions -= _HandleFacebookAddReadPermissions;
		Singleton<FacebookManager>.Instance.OnInviteFacebookFriends -= _HandleInviteFacebookFriends;
	}

	public override void GoBack()
	{
		Singleton<ViewsManager>.Instance.ShowView(MAIN_MENU_VIEW);
	}

	private void _ShowLocalLeaderboards()
	{
		// The rows are filled right after this call from whatever the leaderboards manager holds
		// when it returns.
		Singleton<LeaderboardsManager>.Instance.GetLocalHighScore();
		_ShowHighscores();
	}

	private void _ShowHighscores()
	{
		// Emptying first keeps repeated fills from duplicating rows.
		_scoreListItem.Empty();
		_scoreListItem.FillScoreList();
		_scrollRect.verticalNormalizedPosition = 1;
	}

	private void _ShowRetryPopup()
	{
		var title = Singleton<LanguageManager>.Instance.GetLanguageText("Retry Facebook popup title");
		var message = Singleton<LanguageManager>.Instance.GetLanguageText("Retry Facebook popup message");
		// Cancel reads "No" and confirm reads "Yes", so the retry request runs from the confirm
		// handler.
		var cancelText = Singleton<LanguageManager>.Instance.GetLanguageText("No").ToUpper();
		var confirmText = Singleton<LanguageManager>.Instance.GetLanguageText("Yes").ToUpper();

		var confirmPopup = Singleton<PopupsManager>.Instance.GetPopupInstance("ConfirmPopup") as ConfirmPopup;

		confirmPopup.SetConfirmPopupContent(title, message, cancelText, confirmText);

		// Both handlers are removed by whichever of them fires.
		confirmPopup.OnConfirmed += _HandleRetryPopupConfirmed;
		confirmPopup.OnCancelled += _HandleRetryPopupCancelled;

		confirmPopup.Open(false);
	}

	private void _ShowLoginErrorPopup()
	{
		var title = Singleton<LanguageManager>.Instance.GetLanguageText("Facebook login error popup title");
		var message = Singleton<LanguageManager>.Instance.GetLanguageText("Facebook login error message");

		var alertPopup = Singleton<PopupsManager>.Instance.GetPopupInstance("AlertPopup") as AlertPopup;

		alertPopup.SetAlertPopupContent(title, message, "OK");

		alertPopup.Open(false);
	}

	private void _ShowFriendPermissionPopup()
	{
		var title = Singleton<LanguageManager>.Instance.GetLanguageText("Facebook no friends permission popup title");
		var message = Singleton<LanguageManager>.Instance.GetLanguageText("Facebook no friends permission popup message");

		var alertPopup = Singleton<PopupsManager>.Instance.GetPopupInstance("AlertPopup") as AlertPopup;

		alertPopup.SetAlertPopupContent(title, message, "OK");

		alertPopup.Open(false);
	}

	/*
	 * Event handling
	*/

	public void HandleMainMenuButtonClicked()
	{
		Singleton<ViewsManager>.Instance.ShowView(MAIN_MENU_VIEW);
	}

	public void HandleContestParticipationButtonClicked()
	{
	}

	public void HandleLeaderboardButtonClicked()
	{
		Singleton<SocialManager>.Instance.ShowLeaderboards();
	}

	public void HandleFacebookLoginButtonClicked()
	{
		// Enabled again in _HandleFacebookAddReadPermissions.
		Singleton<ViewsManager>.Instance.DisableInteraction(true);

		// One call serves both login and the permission request; its result comes back through
		// OnAddReadPermissions.
		Singleton<FacebookManager>.Instance.AddReadPermissions(new HashSet<string>() { "user_friends" });
	}

	public void HandleInviteFacebookFriendsButtonClicked()
	{
		Singleton<ViewsManager>.Instance.DisableInteraction(true);

		Singleton<FacebookManager>.Instance.InviteFacebookFriends();
	}

	/*
		Delegates
	 */

	private void _HandleFacebookAddReadPermissions(PlayFabErrorCode errorCode)
	{
		Singleton<ViewsManager>.Instance.EnableInteraction();

		// A cancelled request shows the permission popup only when a login session exists.
		if (errorCode == PlayFabErrorCode.FacebookCancelled)
		{
			// Only show friends permission friendly message if the user was logged in the first place
			if (Singleton<FacebookManager>.Instance.IsLoggedIn())
			{
				_ShowFriendPermissionPopup();
				_facebookLoginButtonText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Facebook permissions").ToUpper();
			}
		}
		else if (errorCode == PlayFabErrorCode.Success)
		{
			// Login succeeded but the friends permission was declined.
			if (!Singleton<FacebookManager>.Instance.ContainsPermissions(new HashSet<string>() { "user_friends" }))
			{
				_ShowFriendPermissionPopup();
				_facebookLoginButtonText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Facebook permissions").ToUpper();
			}
			else
			{
				_facebookLoginGameObject.SetActive(false);
				_rewardedFacebookLoginGameObject.SetActive(false);
				_inviteFriendsGameObject.SetActive(true);
				
				var facebookRewardEarned = InfiniteRunner.Game.DataManager.instance.GetFacebookRewardEarned();

				// First successful login: the popup opens, the coins are credited and the flag is
				// set, and the friends fetch waits for the popup to close.
				if (!facebookRewardEarned)
				{
					var title = Singleton<LanguageManager>.Instance.GetLanguageText("Facebook login reward popup title");
					var message = string.Format(Singleton<LanguageManager>.Instance.GetLanguageText("Facebook login reward popup message"), 1000);

					var alertPopup = Singleton<PopupsManager>.Instance.GetPopupInstance("AlertPopup") as AlertPopup;

					alertPopup.SetAlertPopupContent(title, message, "OK");
					alertPopup.OnCloseStarted += _HandleRewardPopupClosing;

					alertPopup.Open(false);

					InfiniteRunner.Game.DataManager.instance.AdjustTotalCoins(1000, true);
					// Setting the flag right after crediting makes later logins take the else
					// branch, so the 1000 coins are paid once.
					InfiniteRunner.Game.DataManager.instance.SetFacebookRewardEarned(true);
					
				}
				else
				{
					// Already rewarded, so friends' scores load at once.
					Singleton<ViewsManager>.Instance.DisableInteraction(true);

					Singleton<LeaderboardsManager>.Instance.GetFriendsHighScores();
				}
			}
		}
		else
		{
			_ShowLoginErrorPopup();
		}
	}

	private void _HandleRewardPopupClosing(Popup popup)
	{
		// Removed first so this popup's close runs the fetch only once.
		popup.OnCloseStarted -= _HandleRewardPopupClosing;

		Singleton<ViewsManager>.Instance.DisableInteraction(true);

		Singleton<LeaderboardsManager>.Instance.GetFriendsHighScores();
	}

	private void _HandleHighscoresReceived(PlayFabErrorCode errorCode)
	{
		Singleton<ViewsManager>.Instance.EnableInteraction();

		if (errorCode == PlayFabErrorCode.Success)
		{
			_facebookLoginGameObject.SetActive(false);
			_rewardedFacebookLoginGameObject.SetActive(false);

			_ShowHighscores();
		}
		else
		{
			// Local scores are shown under the retry popup, so the list isn't left empty if the
			// user declines.
			_ShowLocalLeaderboards();
			_ShowRetryPopup();
		}
	}

	private void _HandleInviteFacebookFriends(PlayFabErrorCode errorCode)
	{
		Singleton<ViewsManager>.Instance.EnableInteraction();

		switch (errorCode)
		{
			case PlayFabErrorCode.Success:
				Singleton<ViewsManager>.Instance.ShowAlertPopup("Facebook invite friends success popup title", "Facebook invite friends success popup message", "OK", true);
				break;
			// Nothing is shown for a cancelled invite.
			case PlayFabErrorCode.FacebookCancelled:
				// This already shows a message by facebook, so do not do anything.
				break;
			default:
				Singleton<ViewsManager>.Instance.ShowAlertPopup("Facebook invite friends error popup title", "Facebook invite friends error popup message", "OK", true);
				break;
		}
	}

	private void _HandleRetryPopupConfirmed(Popup popup)
	{
		var popupInstance = popup as ConfirmPopup;

		popupInstance.OnConfirmed -= _HandleRetryPopupConfirmed;
		popupInstance.OnCancelled -= _HandleRetryPopupCancelled;

		Singleton<ViewsManager>.Instance.DisableInteraction(true);

		Singleton<LeaderboardsManager>.Instance.GetFriendsHighScores();
	}

	/// <summary>
	/// Declining only detaches the handlers, and the local scores stay in place.
	/// </summary>
	private void _HandleRetryPopupCancelled(Popup popup)
	{
		var popupInstance = popup as ConfirmPopup;

		popupInstance.OnConfirmed -= _HandleRetryPopupConfirmed;
		popupInstance.OnCancelled -= _HandleRetryPopupCancelled;
	}
}
