// Stand-in for the Google Analytics v3 plug-in: the builders of screen and event hits.
using System.Collections.Generic;
using System.Text;

/// <summary>
/// What every hit carries: custom dimensions by index.
/// </summary>
public abstract class HitBuilder<T> where T : HitBuilder<T>
{
	private readonly SortedDictionary<int, string> _customDimensions = new SortedDictionary<int, string>();

	public T SetCustomDimension(int dimensionNumber, string value)
	{
		_customDimensions[dimensionNumber] = value;
		return (T)this;
	}

	/// <summary>
	/// The dimensions for the log line, e.g. " [cd1=abc cd2=1.0]"; empty when none.
	/// </summary>
	internal string DimensionsText()
	{
		if (_customDimensions.Count == 0)
		{
			return string.Empty;
		}
		StringBuilder text = new StringBuilder(" [");
		foreach (KeyValuePair<int, string> dimension in _customDimensions)
		{
			if (text.Length > 2)
			{
				text.Append(' ');
			}
			text.Append("cd").Append(dimension.Key).Append('=').Append(dimension.Value);
		}
		return text.Append(']').ToString();
	}
}

/// <summary>
/// A screen view hit.
/// </summary>
public class AppViewHitBuilder : HitBuilder<AppViewHitBuilder>
{
	private string _screenName = string.Empty;

	public AppViewHitBuilder SetScreenName(string screenName)
	{
		_screenName = screenName;
		return this;
	}

	internal string GetScreenName()
	{
		return _screenName;
	}
}

/// <summary>
/// An event hit: category, action, label and value.
/// </summary>
public class EventHitBuilder : HitBuilder<EventHitBuilder>
{
	private string _eventCategory = string.Empty;
	private string _eventAction = string.Empty;
	private string _eventLabel = string.Empty;
	private long _eventValue;

	public EventHitBuilder SetEventCategory(string eventCategory)
	{
		_eventCategory = eventCategory;
		return this;
	}

	public EventHitBuilder SetEventAction(string eventAction)
	{
		_eventAction = eventAction;
		return this;
	}

	public EventHitBuilder SetEventLabel(string eventLabel)
	{
		_eventLabel = eventLabel;
		return this;
	}

	public EventHitBuilder SetEventValue(long eventValue)
	{
		_eventValue = eventValue;
		return this;
	}

	internal string GetEventCategory()
	{
		return _eventCategory;
	}

	internal string GetEventAction()
	{
		return _eventAction;
	}

	internal string GetEventLabel()
	{
		return _eventLabel;
	}

	internal long GetEventValue()
	{
		return _eventValue;
	}
}
