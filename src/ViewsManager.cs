using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows one view at a time, blocks input while the game waits (for the server, the store or a
/// transition), opens the common alert popups, and passes the device Back key to the topmost
/// popup, or else to the current view.
/// The input blocker is this object's child "InputBlocker" (a full-screen raycast target above
/// the views and popups), with the spinner "InputBlocker/LoadingSpinner"; both start hidden.
/// </summary>
public class ViewsManager : Singleton<ViewsManager>
{
	private const string _INPUT_BLOCKER = "InputBlocker";
	private const string _LOADING_SPINNER = "LoadingSpinner";

	private Dictionary<string, View> _views = new Dictionary<string, View>();
	private View _currentView;
	private View _lastView;

	private GameObject _inputBlocker;
	private GameObject _loadingSpinner;

	private void Awake()
	{
		EnableInteraction();
	}

	private void Update()
	{
		// Back is ignored while input is blocked, like a touch.
		if (Input.GetKeyDown(KeyCode.Escape) && !_GetInputBlocker().activeSelf)
		{
			Popup topmostPopup = Singleton<PopupsManager>.Instance.topmostPopup;
			if (topmostPopup != null)
			{
				topmostPopup.GoBack();
			}
			else if (_currentView != null)
			{
				_currentView.GoBack();
			}
		}
	}

	/// <summary>
	/// Takes a view out of the ViewsContainer (ViewsContainer.RegisterViews counts on it) and
	/// keeps it hidden beside the container until it is shown. A name registered twice keeps its
	/// first view.
	/// </summary>
	public void RegisterView(string viewName, View view)
	{
		Transform container = view.transform.parent;
		view.transform.SetParent(container.parent, false);
		view.gameObject.SetActive(false);

		if (!_views.ContainsKey(viewName))
		{
			_views.Add(viewName, view);
		}
	}

	/// <summary>
	/// Hides the current view and shows the named one, which becomes currentView; the one hidden
	/// becomes lastView. Each view activates itself in Show. Throws KeyNotFoundException for a
	/// name that was never registered.
	/// </summary>
	public void ShowView(string viewName)
	{
		View view = _views[viewName];

		if (_currentView != null)
		{
			_currentView.Hide();
		}

		_lastView = _currentView;
		_currentView = view;

		Singleton<AnalyticsManager>.Instance.LogScreen("View." + viewName);
		view.Show();
	}

	/// <summary>
	/// Lets input through again and hides the spinner.
	/// </summary>
	public void EnableInteraction()
	{
		_GetInputBlocker().SetActive(false);
		_loadingSpinner.SetActive(false);
	}

	/// <summary>
	/// Blocks all input to the views and popups until EnableInteraction; showSpinner also shows
	/// the loading spinner (used while waiting for the server).
	/// </summary>
	public void DisableInteraction(bool showSpinner)
	{
		_GetInputBlocker().SetActive(true);
		_loadingSpinner.SetActive(showSpinner);
	}

	/// <summary>
	/// Looks the blocker and its spinner up on first use, since other objects' Awakes may block
	/// input before this object's Awake has run.
	/// </summary>
	private GameObject _GetInputBlocker()
	{
		if (_inputBlocker == null)
		{
			_inputBlocker = transform.Find(_INPUT_BLOCKER).gameObject;
			_loadingSpinner = _inputBlocker.transform.Find(_LOADING_SPINNER).gameObject;
		}

		return _inputBlocker;
	}

	/// <summary>
	/// Opens the AlertPopup. With localize, the three strings are language text ids.
	/// </summary>
	public void ShowAlertPopup(string title, string message, string closeButtonText, bool localize)
	{
		if (localize)
		{
			LanguageManager languageManager = Singleton<LanguageManager>.Instance;
			title = languageManager.GetLanguageText(title);
			message = languageManager.GetLanguageText(message);
			closeButtonText = languageManager.GetLanguageText(closeButtonText);
		}

		AlertPopup alertPopup = Singleton<PopupsManager>.Instance.GetPopupInstance("AlertPopup") as AlertPopup;
		alertPopup.SetAlertPopupContent(title, message, closeButtonText.ToUpper());
		alertPopup.Open(false);
	}

	/// <summary>
	/// Tells the player there are not enough coins (primaryCoins) or revives (the secondary
	/// coins), and offers the in-app purchase shop, where both are sold.
	/// </summary>
	public void ShowInsufficientCoinsPopup(bool primaryCoins = true)
	{
		LanguageManager languageManager = Singleton<LanguageManager>.Instance;
		string currencyName = languageManager.GetLanguageText(primaryCoins ? "Coins" : "Revives");

		string title = string.Format(languageManager.GetLanguageText("Insufficient coins popup title"), currencyName);
		string message = string.Format(languageManager.GetLanguageText("Insufficient coins popup message"), currencyName);
		string cancelButtonText = languageManager.GetLanguageText("No").ToUpper();
		string confirmButtonText = languageManager.GetLanguageText("Yes").ToUpper();

		ConfirmPopup confirmPopup = Singleton<PopupsManager>.Instance.GetPopupInstance("ConfirmPopup") as ConfirmPopup;
		confirmPopup.SetConfirmPopupContent(title, message, cancelButtonText, confirmButtonText);
		// Both handlers unsubscribe from both events, as the popup instance is shared.
		confirmPopup.OnConfirmed += _HandleInsufficientCoinsConfirmed;
		confirmPopup.OnCancelled += _HandleInsufficientCoinsCancelled;
		confirmPopup.Open(false);
	}

	public void ShowConnectionErrorPopup()
	{
		ShowAlertPopup("Connection error popup title", "Connection error popup message", "OK", true);
	}

	private void _HandleInsufficientCoinsConfirmed(Popup popup)
	{
		ConfirmPopup confirmPopup = popup as ConfirmPopup;
		confirmPopup.OnConfirmed -= _HandleInsufficientCoinsConfirmed;
		confirmPopup.OnCancelled -= _HandleInsufficientCoinsCancelled;

		ShowView(View.IAP_SHOP_VIEW);
	}

	private void _HandleInsufficientCoinsCancelled(Popup popup)
	{
		ConfirmPopup confirmPopup = popup as ConfirmPopup;
		confirmPopup.OnConfirmed -= _HandleInsufficientCoinsConfirmed;
		confirmPopup.OnCancelled -= _HandleInsufficientCoinsCancelled;
	}

	/// <summary>
	/// The view shown now; null before the first ShowView.
	/// </summary>
	public View currentView
	{
		get { return _currentView; }
	}

	/// <summary>
	/// The view shown before the current one; null until the second ShowView.
	/// </summary>
	public View lastView
	{
		get { return _lastView; }
	}
}
