using System.Collections;
using UnityEngine;

/// <summary>
/// Base of every popup. PopupsManager fetches a popup (which runs Init once), then the caller sets
/// its content and opens it. Opening and closing raise a Started event, play the transition, and
/// raise the Completed event when it ends; PopupsManager listens to all four to stack popups.
/// The transition scales the popup up from nothing (and back down on close) in unscaled time, so
/// popups open and close while the game is paused (Time.timeScale 0). Subclasses may replace it,
/// and must then call _HandleOpenAnimationCompleted / _HandleCloseAnimationCompleted themselves.
/// </summary>
public class Popup : MonoBehaviour
{
	/// <summary>
	/// The scene names of the popups that are fetched through these constants.
	/// </summary>
	public const string LOGIN_POPUP = "LoginPopup";
	public const string REGISTER_POPUP = "RegisterPopup";
	public const string REVIVESHOP_POPUP = "ReviveShopPopup";

	/// <summary>
	/// The child holding a popup's body (texts, fields, buttons), below the header.
	/// </summary>
	protected const string _CONTENT_PANEL = "ContentPanel";

	private const float _OPEN_ANIMATION_DURATION = 0.3f;
	private const float _CLOSE_ANIMATION_DURATION = 0.2f;

	public delegate void PopupStateEvent(Popup popup);
	public event PopupStateEvent OnOpenStarted;
	public event PopupStateEvent OnOpenCompleted;
	public event PopupStateEvent OnCloseStarted;
	public event PopupStateEvent OnCloseCompleted;

	/// <summary>
	/// Whether a click on the overlay behind the popup closes it (set per popup in the scene).
	/// </summary>
	public bool closeOnOverlayClicked;

	/// <summary>
	/// Set by the base Open for the base open transition: true skips it.
	/// </summary>
	private bool _openInstantly;

	/// <summary>
	/// Runs once, when PopupsManager first fetches the popup: caches the child references.
	/// </summary>
	public virtual void Init()
	{
		_InitChildReferences();
		initialized = true;
	}

	/// <summary>
	/// Subclasses look up their children here, after calling the base.
	/// </summary>
	protected virtual void _InitChildReferences()
	{
	}

	/// <summary>
	/// Raises OnOpenStarted and shows the popup; instantly skips the scale-up transition.
	/// </summary>
	public virtual void Open(bool instantly)
	{
		_openInstantly = instantly;

		if (OnOpenStarted != null)
		{
			OnOpenStarted(this);
		}

		_StartOpenAnimation();
	}

	/// <summary>
	/// Raises OnCloseStarted and hides the popup; PopupsManager deactivates it once the close
	/// completes.
	/// </summary>
	public virtual void Close()
	{
		if (OnCloseStarted != null)
		{
			OnCloseStarted(this);
		}

		_StartCloseAnimation();
	}

	/// <summary>
	/// The device Back key while this popup is on top. The base does nothing, so a popup stays
	/// open on Back unless its class says otherwise.
	/// </summary>
	public virtual void GoBack()
	{
	}

	/// <summary>
	/// Activates the popup and scales it from zero to its full size.
	/// </summary>
	protected virtual void _StartOpenAnimation()
	{
		gameObject.SetActive(true);

		if (_openInstantly)
		{
			transform.localScale = Vector3.one;
			_HandleOpenAnimationCompleted();
			return;
		}

		transform.localScale = Vector3.zero;

		Hashtable scaleInArgs = new Hashtable();
		scaleInArgs.Add("scale", Vector3.one);
		scaleInArgs.Add("time", _OPEN_ANIMATION_DURATION);
		scaleInArgs.Add("easetype", "easeOutBack");
		scaleInArgs.Add("ignoretimescale", true);
		scaleInArgs.Add("oncomplete", "_HandleOpenAnimationCompleted");
		scaleInArgs.Add("oncompletetarget", gameObject);
		iTween.ScaleTo(gameObject, scaleInArgs);
	}

	/// <summary>
	/// Scales the popup down to nothing. A popup that is not showing (hidden while another popup
	/// covers it) has nothing to animate and completes at once.
	/// </summary>
	protected virtual void _StartCloseAnimation()
	{
		if (!gameObject.activeInHierarchy)
		{
			_HandleCloseAnimationCompleted();
			return;
		}

		// A scale tween replaces a running one, so an open still under way never completes.
		Hashtable scaleOutArgs = new Hashtable();
		scaleOutArgs.Add("scale", Vector3.zero);
		scaleOutArgs.Add("time", _CLOSE_ANIMATION_DURATION);
		scaleOutArgs.Add("easetype", "easeInBack");
		scaleOutArgs.Add("ignoretimescale", true);
		scaleOutArgs.Add("oncomplete", "_HandleCloseAnimationCompleted");
		scaleOutArgs.Add("oncompletetarget", gameObject);
		iTween.ScaleTo(gameObject, scaleOutArgs);
	}

	protected virtual void _HandleOpenAnimationCompleted()
	{
		if (OnOpenCompleted != null)
		{
			OnOpenCompleted(this);
		}
	}

	/// <summary>
	/// Restores the full size, for subclasses whose open shows the popup without scaling it.
	/// </summary>
	protected virtual void _HandleCloseAnimationCompleted()
	{
		transform.localScale = Vector3.one;

		if (OnCloseCompleted != null)
		{
			OnCloseCompleted(this);
		}
	}

	/// <summary>
	/// True once Init has run.
	/// </summary>
	public bool initialized
	{
		get;
		private set;
	}
}
