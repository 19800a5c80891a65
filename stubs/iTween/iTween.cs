// Stand-in for the iTween plug-in: tweens of position, scale, rotation and plain values over time, each a component on the tweened object.
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// One running tween, added to the tweened GameObject by MoveTo, ScaleTo, ValueTo or RotateAdd
/// and removed when it ends or is stopped. Arguments come in a Hashtable: "time" (seconds,
/// default 1), "delay", "easetype", "looptype", "ignoretimescale" (unscaled time), "islocal",
/// the targets of each kind, and the callbacks "onupdate"/"onupdatetarget" and
/// "oncomplete"/"oncompletetarget"/"oncompleteparams". Callbacks are sent with SendMessage to
/// their target (by default the tweened object); a missing receiver is ignored. A new tween of
/// one kind replaces a running tween of the same kind on the same object.
/// </summary>
public class iTween : MonoBehaviour
{
	/// <summary>
	/// The easing curves the game names (as strings), and the default easeOutExpo.
	/// </summary>
	public enum EaseType
	{
		linear,
		easeInQuad,
		easeInOutQuad,
		easeInBack,
		easeOutBack,
		easeOutExpo,
	}

	/// <summary>
	/// none: ends at the target. loop: starts again from the start. pingPong: runs back and forth.
	/// Looping tweens never complete; they run until stopped.
	/// </summary>
	public enum LoopType
	{
		none,
		loop,
		pingPong,
	}

	private enum _Kind
	{
		Move,
		Scale,
		Value,
		RotateAdd,
	}

	private const float _BACK_OVERSHOOT = 1.70158f;

	private _Kind _kind;
	private Hashtable _args;
	private float _time;
	private float _delay;
	private EaseType _easeType;
	private LoopType _loopType;
	private bool _ignoreTimeScale;
	private bool _isLocal;

	private bool _begun;
	private bool _stopped;
	private bool _forward = true;
	/// <summary>
	/// Seconds run: first counts the delay, then the time into the current cycle.
	/// </summary>
	private float _elapsed;

	// Move and Scale: the vector at the start and at the end.
	private Vector3 _fromVector;
	private Vector3 _toVector;
	// Value: the numbers at the start and at the end; int when "from" is an int.
	private float _fromValue;
	private float _toValue;
	private bool _intValue;
	// RotateAdd: the whole rotation to add, and how much of it this cycle has added.
	private Vector3 _amount;
	private Vector3 _added;

	#region Starting and stopping

	/// <summary>
	/// Moves to "position" (a Vector3 or Transform), or to "x"/"y"/"z" (others kept); in local
	/// space when "islocal".
	/// </summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		_Launch(target, _Kind.Move, args);
	}

	/// <summary>
	/// Scales (local scale) to "scale" (a Vector3 or Transform), or to "x"/"y"/"z".
	/// </summary>
	public static void ScaleTo(GameObject target, Hashtable args)
	{
		_Launch(target, _Kind.Scale, args);
	}

	/// <summary>
	/// Runs a number from "from" to "to", sending each step to "onupdate" (an int when "from" is
	/// an int, else a float).
	/// </summary>
	public static void ValueTo(GameObject target, Hashtable args)
	{
		_Launch(target, _Kind.Value, args);
	}

	/// <summary>
	/// Adds the Euler angles "amount" (a Vector3), or "x"/"y"/"z", to the rotation over the time,
	/// about the object's own axes.
	/// </summary>
	public static void RotateAdd(GameObject target, Hashtable args)
	{
		_Launch(target, _Kind.RotateAdd, args);
	}

	/// <summary>
	/// Stops every tween on <paramref name="target"/>, where it is; no callback is sent.
	/// </summary>
	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
		{
			tween._Stop();
		}
	}

	/// <summary>
	/// Stops every tween on <paramref name="target"/> and, when <paramref name="includechildren"/>,
	/// on all its descendants.
	/// </summary>
	public static void Stop(GameObject target, bool includechildren)
	{
		Stop(target);
		if (includechildren)
		{
			Transform parent = target.transform;
			for (int i = 0; i < parent.childCount; i++)
			{
				Stop(parent.GetChild(i).gameObject, true);
			}
		}
	}

	/// <summary>
	/// Places <paramref name="target"/> at <paramref name="percent"/> (0 to 1) along the smooth
	/// curve through the nodes of <paramref name="path"/> (world positions). Each stretch between
	/// two nodes takes an equal share of the percent.
	/// </summary>
	public static void PutOnPath(GameObject target, Vector3[] path, float percent)
	{
		target.transform.position = _PointOnPath(path, percent);
	}

	private static void _Launch(GameObject target, _Kind kind, Hashtable args)
	{
		foreach (iTween running in target.GetComponents<iTween>())
		{
			if (running._kind == kind)
			{
				running._Stop();
			}
		}
		iTween tween = target.AddComponent<iTween>();
		tween._Setup(kind, args);
	}

	private void _Setup(_Kind kind, Hashtable args)
	{
		_kind = kind;
		_args = args;
		_time = args.Contains("time") ? Convert.ToSingle(args["time"]) : 1f;
		_delay = args.Contains("delay") ? Convert.ToSingle(args["delay"]) : 0f;
		_easeType = args.Contains("easetype") ? _ParseEnum<EaseType>(args["easetype"]) : EaseType.easeOutExpo;
		_loopType = args.Contains("looptype") ? _ParseEnum<LoopType>(args["looptype"]) : LoopType.none;
		_ignoreTimeScale = args.Contains("ignoretimescale") && (bool)args["ignoretimescale"];
		_isLocal = args.Contains("islocal") && (bool)args["islocal"];
	}

	/// <summary>
	/// Ends the tween at once and removes the component.
	/// </summary>
	private void _Stop()
	{
		if (_stopped)
		{
			return;
		}
		_stopped = true;
		Destroy(this);
	}

	#endregion

	#region Running

	private void Update()
	{
		if (_stopped)
		{
			return;
		}
		_elapsed += _ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		if (!_begun)
		{
			if (_elapsed < _delay)
			{
				return;
			}
			_elapsed -= _delay;
			_Begin();
		}

		if (_time <= 0f || _elapsed >= _time)
		{
			if (_loopType == LoopType.none || _time <= 0f)
			{
				_Apply(1f);
				_Complete();
				return;
			}
			while (_elapsed >= _time)
			{
				_Apply(1f);
				_elapsed -= _time;
				if (_loopType == LoopType.loop)
				{
					_added = Vector3.zero;
				}
				else
				{
					_forward = !_forward;
				}
			}
		}
		_Apply(_elapsed / _time);
	}

	/// <summary>
	/// Reads the start values once the delay has passed, as the object then is.
	/// </summary>
	private void _Begin()
	{
		_begun = true;
		switch (_kind)
		{
			case _Kind.Move:
				_fromVector = _isLocal ? transform.localPosition : transform.position;
				_toVector = _TargetVector("position", _fromVector);
				break;
			case _Kind.Scale:
				_fromVector = transform.localScale;
				_toVector = _TargetVector("scale", _fromVector);
				break;
			case _Kind.Value:
				_intValue = _args["from"] is int;
				_fromValue = Convert.ToSingle(_args["from"]);
				_toValue = Convert.ToSingle(_args["to"]);
				break;
			case _Kind.RotateAdd:
				_amount = _TargetVector("amount", Vector3.zero);
				_added = Vector3.zero;
				break;
		}
	}

	/// <summary>
	/// Sets the state at <paramref name="cycleTime"/> (0 to 1) of the current cycle and sends
	/// "onupdate".
	/// </summary>
	private void _Apply(float cycleTime)
	{
		float eased = _Ease(_easeType, _forward ? cycleTime : 1f - cycleTime);
		object updateValue = _args.Contains("onupdateparams") ? _args["onupdateparams"] : null;
		switch (_kind)
		{
			case _Kind.Move:
				Vector3 position = Vector3.LerpUnclamped(_fromVector, _toVector, eased);
				if (_isLocal)
				{
					transform.localPosition = position;
				}
				else
				{
					transform.position = position;
				}
				break;
			case _Kind.Scale:
				transform.localScale = Vector3.LerpUnclamped(_fromVector, _toVector, eased);
				break;
			case _Kind.Value:
				float value = _fromValue + (_toValue - _fromValue) * eased;
				updateValue = _intValue ? (object)(int)Math.Round(value) : value;
				break;
			case _Kind.RotateAdd:
				Vector3 added = _amount * eased;
				transform.Rotate(added - _added, Space.Self);
				_added = added;
				break;
		}
		_Send("onupdate", "onupdatetarget", updateValue);
	}

	/// <summary>
	/// Removes the tween, then sends "oncomplete" (so a tween started from that callback is not
	/// taken for this one).
	/// </summary>
	private void _Complete()
	{
		_Stop();
		_Send("oncomplete", "oncompletetarget", _args.Contains("oncompleteparams") ? _args["oncompleteparams"] : null);
	}

	private void _Send(string methodKey, string targetKey, object value)
	{
		string method = _args[methodKey] as string;
		if (string.IsNullOrEmpty(method))
		{
			return;
		}
		GameObject receiver = _args[targetKey] as GameObject;
		if (receiver == null)
		{
			receiver = gameObject;
		}
		if (value != null)
		{
			receiver.SendMessage(method, value, SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			receiver.SendMessage(method, SendMessageOptions.DontRequireReceiver);
		}
	}

	#endregion

	#region Helpers

	/// <summary>
	/// The end vector: the whole vector under <paramref name="key"/> (a Vector3, or a Transform's
	/// matching value), else <paramref name="start"/> with "x", "y", "z" replaced where given.
	/// </summary>
	private Vector3 _TargetVector(string key, Vector3 start)
	{
		object whole = _args[key];
		if (whole is Vector3)
		{
			return (Vector3)whole;
		}
		Transform other = whole as Transform;
		if (other != null)
		{
			if (_kind == _Kind.Scale)
			{
				return other.localScale;
			}
			return _isLocal ? other.localPosition : other.position;
		}
		Vector3 end = start;
		if (_args.Contains("x"))
		{
			end.x = Convert.ToSingle(_args["x"]);
		}
		if (_args.Contains("y"))
		{
			end.y = Convert.ToSingle(_args["y"]);
		}
		if (_args.Contains("z"))
		{
			end.z = Convert.ToSingle(_args["z"]);
		}
		return end;
	}

	private static T _ParseEnum<T>(object value) where T : struct
	{
		if (value is T)
		{
			return (T)value;
		}
		return (T)Enum.Parse(typeof(T), value.ToString(), true);
	}

	/// <summary>
	/// The eased share (0 at the start, 1 at the end; back eases overshoot) at time share
	/// <paramref name="t"/>.
	/// </summary>
	private static float _Ease(EaseType easeType, float t)
	{
		switch (easeType)
		{
			case EaseType.easeInQuad:
				return t * t;
			case EaseType.easeInOutQuad:
				return t < 0.5f ? 2f * t * t : 1f - (2f - 2f * t) * (2f - 2f * t) / 2f;
			case EaseType.easeInBack:
				return (_BACK_OVERSHOOT + 1f) * t * t * t - _BACK_OVERSHOOT * t * t;
			case EaseType.easeOutBack:
				float u = t - 1f;
				return 1f + (_BACK_OVERSHOOT + 1f) * u * u * u + _BACK_OVERSHOOT * u * u;
			case EaseType.easeOutExpo:
				return t >= 1f ? 1f : 1f - (float)Math.Pow(2.0, -10.0 * t);
			default:
				return t;
		}
	}

	/// <summary>
	/// The point at <paramref name="percent"/> on the Catmull-Rom curve through
	/// <paramref name="nodes"/>; the ends are extended straight to give the first and last
	/// stretch their outer control points.
	/// </summary>
	private static Vector3 _PointOnPath(Vector3[] nodes, float percent)
	{
		if (nodes.Length == 1)
		{
			return nodes[0];
		}
		percent = Mathf.Clamp01(percent);
		int stretches = nodes.Length - 1;
		float scaled = percent * stretches;
		int i = Mathf.Min((int)scaled, stretches - 1);
		float u = scaled - i;
		Vector3 p0 = i > 0 ? nodes[i - 1] : nodes[0] + (nodes[0] - nodes[1]);
		Vector3 p1 = nodes[i];
		Vector3 p2 = nodes[i + 1];
		Vector3 p3 = i + 2 < nodes.Length ? nodes[i + 2] : nodes[i + 1] + (nodes[i + 1] - nodes[i]);
		return 0.5f * (2f * p1 + (p2 - p0) * u + (2f * p0 - 5f * p1 + 4f * p2 - p3) * (u * u) + (3f * p1 - p0 - 3f * p2 + p3) * (u * u * u));
	}

	#endregion
}
