// Stand-in for Unity's audio: sources keep their clip, settings and play state and run for the clip's length; nothing is heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A sound: a name and a length in seconds.
	/// </summary>
	public sealed class AudioClip : Object
	{
		private float _length;

		/// <summary>
		/// A blank clip (Resources' placeholder for missing art).
		/// </summary>
		internal AudioClip()
		{
		}

		/// <summary>
		/// A clip of lengthSamples samples at frequency samples a second (as the host makes them).
		/// </summary>
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			AudioClip clip = new AudioClip();
			clip.name = name;
			clip._length = frequency > 0 ? (float)lengthSamples / frequency : 0f;
			return clip;
		}

		public float length
		{
			get { return _length; }
		}
	}

	/// <summary>
	/// The listener: AudioListener.pause holds every source, volume scales them all.
	/// </summary>
	public sealed class AudioListener : Behaviour
	{
		private static bool _pause;

		public static bool pause
		{
			get { return _pause; }
			set { _pause = value; }
		}

		internal static void EngineReset()
		{
			_pause = false;
		}
	}

	/// <summary>
	/// Plays a clip: it is playing for the clip's length (in real time; held while
	/// paused or while AudioListener.pause), or until stopped when it loops.
	/// </summary>
	[UnityEngine.Internal.BlankWhenMissing]
	public sealed class AudioSource : Behaviour
	{
		private AudioClip _clip;
		private bool _loop;
		private bool _mute;
		private bool _playOnAwake = true;
		private bool _playing;
		private bool _paused;
		private float _time;
		private readonly List<float> _oneShotsLeft = new List<float>();

		public AudioClip clip
		{
			get { return _clip; }
			set { _clip = value; }
		}

		public bool loop
		{
			get { return _loop; }
			set { _loop = value; }
		}

		public bool mute
		{
			get { return _mute; }
			set { _mute = value; }
		}

		public bool playOnAwake
		{
			get { return _playOnAwake; }
			set { _playOnAwake = value; }
		}

		/// <summary>
		/// Plays the clip from the start.
		/// </summary>
		public void Play()
		{
			_playing = _clip != null;
			_paused = false;
			_time = 0f;
		}

		public void Stop()
		{
			_playing = false;
			_paused = false;
			_time = 0f;
			_oneShotsLeft.Clear();
		}

		public void Pause()
		{
			_paused = true;
		}

		public void UnPause()
		{
			_paused = false;
		}

		/// <summary>
		/// Plays the clip once over whatever plays.
		/// </summary>
		public void PlayOneShot(AudioClip clip)
		{
			PlayOneShot(clip, 1f);
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			if (clip != null)
			{
				_oneShotsLeft.Add(clip.length);
			}
		}

		/// <summary>
		/// Play On Awake plays the clip each time the source is turned on.
		/// </summary>
		internal override void EngineEnable()
		{
			if (_playOnAwake && _clip != null)
			{
				Play();
			}
		}

		/// <summary>
		/// A source turned off stops.
		/// </summary>
		internal override void EngineDisable()
		{
			Stop();
		}

		internal override void EngineUpdate(float deltaTime, float unscaledDeltaTime)
		{
			if (_paused || AudioListener.pause)
			{
				return;
			}
			float dt = unscaledDeltaTime;
			for (int i = _oneShotsLeft.Count - 1; i >= 0; i--)
			{
				_oneShotsLeft[i] -= dt;
				if (_oneShotsLeft[i] <= 0f)
				{
					_oneShotsLeft.RemoveAt(i);
				}
			}
			if (!_playing || _clip == null)
			{
				return;
			}
			_time += dt;
			if (_time >= _clip.length)
			{
				if (_loop && _clip.length > 0f)
				{
					_time = Mathf.Repeat(_time, _clip.length);
				}
				else
				{
					_playing = false;
					_time = 0f;
				}
			}
		}
	}
}
