// Stand-in for the Google Analytics v3 plug-in: the tracker the scene places on "GAv3"; hits are written to the log.
using UnityEngine;

/// <summary>
/// The analytics tracker. Nothing is sent: each hit is one line in the log, marked "[GA]".
/// </summary>
public class GoogleAnalyticsV3 : MonoBehaviour
{
	public void StartSession()
	{
		Debug.Log("[GA] session start");
	}

	/// <summary>
	/// Logs a screen view, e.g. "[GA] screen MainMenuView".
	/// </summary>
	public void LogScreen(AppViewHitBuilder builder)
	{
		Debug.Log("[GA] screen " + builder.GetScreenName() + builder.DimensionsText());
	}

	/// <summary>
	/// Logs an event, e.g. "[GA] event UI/ButtonClicked/PlayButton/1".
	/// </summary>
	public void LogEvent(EventHitBuilder builder)
	{
		Debug.Log("[GA] event " + builder.GetEventCategory() + "/" + builder.GetEventAction() + "/" + builder.GetEventLabel() + "/" + builder.GetEventValue() + builder.DimensionsText());
	}
}
