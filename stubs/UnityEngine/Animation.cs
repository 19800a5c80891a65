// Stand-in for Unity's legacy Animation, AnimationState, AnimationClip and AnimationCurve: clips play for their length (only the script fields a clip's curves animate are posed); curves evaluate as Unity's do.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// What a clip or curve does past its end.
	/// </summary>
	public enum WrapMode
	{
		Default = 0,
		Once = 1,
		Loop = 2,
		PingPong = 4,
		ClampForever = 8
	}

	/// <summary>
	/// A clip: a name and a length in seconds, and curves that animate script fields (as a clip
	/// keys a component's property). Nothing else is animated.
	/// </summary>
	public class AnimationClip : Object
	{
		private float _length;
		private WrapMode _wrapMode;
		private List<CurveBinding> _curves = new List<CurveBinding>();

		public AnimationClip()
		{
		}

		/// <summary>
		/// A clip of the given length (for the host; Unity's clips come from art).
		/// </summary>
		public AnimationClip(string name, float length, WrapMode wrapMode = WrapMode.Default)
		{
			this.name = name;
			_length = length;
			_wrapMode = wrapMode;
		}

		public float length
		{
			get { return _length; }
		}

		internal WrapMode wrapMode
		{
			get { return _wrapMode; }
		}

		/// <summary>
		/// Animates the field propertyName of the type's component on the object at relativePath
		/// ("" for the animated object itself); a bool field is on where the curve is not 0.
		/// </summary>
		public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
		{
			_curves.Add(new CurveBinding { path = relativePath, type = type, field = propertyName, curve = curve });
		}

		/// <summary>
		/// Poses the object at the time: sets the fields the clip's curves animate.
		/// </summary>
		public void SampleAnimation(GameObject go, float time)
		{
			foreach (CurveBinding binding in _curves)
			{
				Transform target = binding.path.Length == 0 ? go.transform : go.transform.Find(binding.path);
				Component component = target != null ? target.GetComponent(binding.type) : null;
				FieldInfo field = binding.type.GetField(binding.field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (component == null || field == null)
				{
					continue;
				}
				float value = binding.curve.Evaluate(time);
				field.SetValue(component, field.FieldType == typeof(bool) ? (object)(value != 0f) : value);
			}
		}

		private struct CurveBinding
		{
			public string path;
			public Type type;
			public string field;
			public AnimationCurve curve;
		}
	}

	/// <summary>
	/// The playing state of one clip on an Animation.
	/// </summary>
	public class AnimationState
	{
		private readonly AnimationClip _clip;
		private readonly string _name;

		internal AnimationState(AnimationClip clip, string name)
		{
			_clip = clip;
			_name = name;
			wrapMode = clip.wrapMode;
		}

		public AnimationClip clip
		{
			get { return _clip; }
		}

		internal string name
		{
			get { return _name; }
		}

		/// <summary>
		/// Whether the clip is playing.
		/// </summary>
		public bool enabled { get; set; }

		public float weight { get; set; }

		public float speed { get; set; } = 1f;

		/// <summary>
		/// Seconds into the clip.
		/// </summary>
		public float time { get; set; }

		public float length
		{
			get { return _clip.length; }
		}

		internal WrapMode wrapMode { get; set; }

		/// <summary>
		/// Runs the clip on by dt; a clip that does not loop stops (and rewinds) at its end.
		/// </summary>
		internal void Advance(float dt)
		{
			time += dt * speed;
			WrapMode mode = wrapMode;
			if (mode == WrapMode.Default || mode == WrapMode.Once)
			{
				if ((speed >= 0f && time >= length) || (speed < 0f && time <= 0f))
				{
					enabled = false;
					time = 0f;
				}
			}
			else if (mode == WrapMode.ClampForever)
			{
				time = Mathf.Clamp(time, 0f, length);
			}
		}
	}

	/// <summary>
	/// Legacy animation: named clips that play for their length in scaled time.
	/// </summary>
	[UnityEngine.Internal.BlankWhenMissing]
	public class Animation : Behaviour
	{
		private AnimationClip _clip;
		private bool _playAutomatically = true;
		private List<ClipEntry> _clips = new List<ClipEntry>();
		[NonSerialized]
		private Runtime _runtime;

		/// <summary>
		/// The default clip, which Play() plays.
		/// </summary>
		public AnimationClip clip
		{
			get { return _clip; }
			set
			{
				_clip = value;
				_runtime = null;
			}
		}

		/// <summary>
		/// Whether the default clip starts when the component goes live.
		/// </summary>
		public bool playAutomatically
		{
			get { return _playAutomatically; }
			set { _playAutomatically = value; }
		}

		/// <summary>
		/// The state of the named clip, or null when there is none. An Animation the scene gave no
		/// clips (a blank one) makes a one-second blank clip for any name, as for other missing art.
		/// </summary>
		public AnimationState this[string name]
		{
			get
			{
				AnimationState state = State.Find(name);
				if (state == null && _clips.Count == 0 && _clip == null)
				{
					AnimationClip blank = new AnimationClip(name, 1f);
					state = new AnimationState(blank, name);
					State.states.Add(state);
				}
				return state;
			}
		}

		/// <summary>
		/// Adds a clip under a name (the first added becomes the default clip when none is set).
		/// </summary>
		public void AddClip(AnimationClip clip, string newName)
		{
			_clips.Add(new ClipEntry(clip, newName));
			if (_clip == null)
			{
				_clip = clip;
			}
			_runtime = null;
		}

		/// <summary>
		/// Plays the default clip; one already playing goes on from where it is.
		/// </summary>
		public bool Play()
		{
			if (_clip == null)
			{
				return false;
			}
			AnimationState state = State.Find(_clip);
			return state != null && Play(state);
		}

		private bool Play(AnimationState state)
		{
			foreach (AnimationState other in State.states)
			{
				if (other != state && other.enabled)
				{
					other.enabled = false;
					other.time = 0f;
				}
			}
			state.enabled = true;
			state.weight = 1f;
			return true;
		}

		/// <summary>
		/// Stops every clip and rewinds it.
		/// </summary>
		public void Stop()
		{
			foreach (AnimationState state in State.states)
			{
				state.enabled = false;
				state.time = 0f;
			}
		}

		/// <summary>
		/// Play Automatically plays the default clip each time the component is turned on.
		/// </summary>
		internal override void EngineEnable()
		{
			if (_playAutomatically)
			{
				Play();
			}
		}

		internal override void EngineUpdate(float deltaTime, float unscaledDeltaTime)
		{
			foreach (AnimationState state in State.states)
			{
				if (state.enabled)
				{
					state.Advance(deltaTime);
					state.clip.SampleAnimation(gameObject, state.time);
				}
			}
		}

		/// <summary>
		/// This component's states, made afresh for a copy made by Instantiate.
		/// </summary>
		private Runtime State
		{
			get
			{
				if (_runtime == null || !ReferenceEquals(_runtime.owner, this))
				{
					_runtime = new Runtime(this);
				}
				return _runtime;
			}
		}

		private struct ClipEntry
		{
			public readonly AnimationClip clip;
			public readonly string name;

			public ClipEntry(AnimationClip clip, string name)
			{
				this.clip = clip;
				this.name = name;
			}
		}

		private sealed class Runtime
		{
			public readonly Animation owner;
			public readonly List<AnimationState> states = new List<AnimationState>();

			public Runtime(Animation owner)
			{
				this.owner = owner;
				foreach (ClipEntry entry in owner._clips)
				{
					states.Add(new AnimationState(entry.clip, entry.name));
				}
				if (owner._clip != null && Find(owner._clip) == null)
				{
					states.Add(new AnimationState(owner._clip, owner._clip.name));
				}
			}

			public AnimationState Find(string name)
			{
				foreach (AnimationState state in states)
				{
					if (state.name == name)
					{
						return state;
					}
				}
				return null;
			}

			public AnimationState Find(AnimationClip clip)
			{
				foreach (AnimationState state in states)
				{
					if (ReferenceEquals(state.clip, clip))
					{
						return state;
					}
				}
				return null;
			}
		}
	}

	/// <summary>
	/// A key of an AnimationCurve: a value at a time, with the slopes in and out.
	/// </summary>
	[Serializable]
	public struct Keyframe
	{
		private float _time;
		private float _value;
		private float _inTangent;
		private float _outTangent;

		public Keyframe(float time, float value)
		{
			_time = time;
			_value = value;
			_inTangent = 0f;
			_outTangent = 0f;
		}

		public Keyframe(float time, float value, float inTangent, float outTangent)
		{
			_time = time;
			_value = value;
			_inTangent = inTangent;
			_outTangent = outTangent;
		}

		public float time
		{
			get { return _time; }
			set { _time = value; }
		}

		public float value
		{
			get { return _value; }
			set { _value = value; }
		}

		public float inTangent
		{
			get { return _inTangent; }
			set { _inTangent = value; }
		}

		public float outTangent
		{
			get { return _outTangent; }
			set { _outTangent = value; }
		}
	}

	/// <summary>
	/// A curve through keys, evaluated as Unity does: cubic Hermite between keys with their
	/// tangents, held outside (or looped, ping-ponged by the wrap modes).
	/// </summary>
	[Serializable]
	public class AnimationCurve
	{
		private List<Keyframe> _keys = new List<Keyframe>();
		private WrapMode _preWrapMode = WrapMode.ClampForever;
		private WrapMode _postWrapMode = WrapMode.ClampForever;

		public AnimationCurve()
		{
		}

		public AnimationCurve(params Keyframe[] keys)
		{
			this.keys = keys;
		}

		/// <summary>
		/// A copy of the keys in time order; setting replaces them.
		/// </summary>
		public Keyframe[] keys
		{
			get { return _keys.ToArray(); }
			set
			{
				_keys = new List<Keyframe>(value ?? new Keyframe[0]);
				_keys.Sort((a, b) => a.time.CompareTo(b.time));
			}
		}

		public int length
		{
			get { return _keys.Count; }
		}

		public WrapMode postWrapMode
		{
			get { return _postWrapMode; }
			set { _postWrapMode = value; }
		}

		/// <summary>
		/// Inserts the key in time order and answers its index; -1 when a key already has that time.
		/// </summary>
		public int AddKey(Keyframe key)
		{
			int index = 0;
			while (index < _keys.Count && _keys[index].time < key.time)
			{
				index++;
			}
			if (index < _keys.Count && _keys[index].time == key.time)
			{
				return -1;
			}
			_keys.Insert(index, key);
			return index;
		}

		public void RemoveKey(int index)
		{
			_keys.RemoveAt(index);
		}

		/// <summary>
		/// The curve's value at the time.
		/// </summary>
		public float Evaluate(float time)
		{
			int count = _keys.Count;
			if (count == 0)
			{
				return 0f;
			}
			if (count == 1)
			{
				return _keys[0].value;
			}
			float start = _keys[0].time;
			float end = _keys[count - 1].time;
			float span = end - start;
			if (time < start)
			{
				time = Wrap(time, start, span, _preWrapMode);
			}
			else if (time > end)
			{
				time = Wrap(time, start, span, _postWrapMode);
			}
			if (time <= start)
			{
				return _keys[0].value;
			}
			if (time >= end)
			{
				return _keys[count - 1].value;
			}
			int i = 0;
			while (i < count - 2 && time >= _keys[i + 1].time)
			{
				i++;
			}
			return Hermite(_keys[i], _keys[i + 1], time);
		}

		private static float Wrap(float time, float start, float span, WrapMode mode)
		{
			if (span <= 0f)
			{
				return start;
			}
			if (mode == WrapMode.Loop)
			{
				return start + Mathf.Repeat(time - start, span);
			}
			if (mode == WrapMode.PingPong)
			{
				return start + Mathf.PingPong(time - start, span);
			}
			return time;
		}

		private static float Hermite(Keyframe k0, Keyframe k1, float time)
		{
			float dt = k1.time - k0.time;
			if (dt <= 0f)
			{
				return k0.value;
			}
			if (float.IsInfinity(k0.outTangent) || float.IsInfinity(k1.inTangent))
			{
				return k0.value;
			}
			float t = (time - k0.time) / dt;
			float m0 = k0.outTangent * dt;
			float m1 = k1.inTangent * dt;
			float t2 = t * t;
			float t3 = t2 * t;
			float a = 2f * t3 - 3f * t2 + 1f;
			float b = t3 - 2f * t2 + t;
			float c = t3 - t2;
			float d = -2f * t3 + 3f * t2;
			return a * k0.value + b * m0 + c * m1 + d * k1.value;
		}
	}
}
