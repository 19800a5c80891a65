// Stand-in for Unity's ParticleSystem: keeps its play/pause/stop state and settings; no particles are simulated (only those set through SetParticles are held).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A particle system's playback state and settings. Play, Pause, Stop and Clear act on the child
	/// systems too unless told otherwise.
	/// </summary>
	[UnityEngine.Internal.BlankWhenMissing]
	public class ParticleSystem : Component
	{
		private bool _playing;
		private bool _paused;
		private bool _playOnAwake = true;
		private bool _enableEmission = true;
		private float _startSpeed = 5f;
		private uint _randomSeed;
		private Particle[] _particles = new Particle[0];

		/// <summary>
		/// One particle, as GetParticles and SetParticles pass them.
		/// </summary>
		public struct Particle
		{
			public Vector3 velocity { get; set; }

			/// <summary>
			/// Seconds the particle has left to live.
			/// </summary>
			public float lifetime { get; set; }

			public float startLifetime { get; set; }
		}

		public bool isPlaying
		{
			get { return _playing && !_paused; }
		}

		public bool isPaused
		{
			get { return _paused; }
		}

		public bool isStopped
		{
			get { return !_playing && !_paused; }
		}

		public bool enableEmission
		{
			get { return _enableEmission; }
			set { _enableEmission = value; }
		}

		public float startSpeed
		{
			get { return _startSpeed; }
			set { _startSpeed = value; }
		}

		public uint randomSeed
		{
			get { return _randomSeed; }
			set { _randomSeed = value; }
		}

		/// <summary>
		/// The particles alive: none are emitted here, so only those given by SetParticles.
		/// </summary>
		public int particleCount
		{
			get { return _particles.Length; }
		}

		public void Play()
		{
			Play(true);
		}

		public void Play(bool withChildren)
		{
			foreach (ParticleSystem system in Systems(withChildren))
			{
				system._playing = true;
				system._paused = false;
			}
		}

		public void Pause()
		{
			Pause(true);
		}

		public void Pause(bool withChildren)
		{
			foreach (ParticleSystem system in Systems(withChildren))
			{
				if (system._playing)
				{
					system._paused = true;
				}
			}
		}

		/// <summary>
		/// Stops emitting (child systems too).
		/// </summary>
		public void Stop()
		{
			foreach (ParticleSystem system in Systems(true))
			{
				system._playing = false;
				system._paused = false;
			}
		}

		/// <summary>
		/// Removes the particles alive (of the child systems too).
		/// </summary>
		public void Clear()
		{
			foreach (ParticleSystem system in Systems(true))
			{
				system._particles = new Particle[0];
			}
		}

		/// <summary>
		/// Runs the system on by t seconds (restarting first when asked) and leaves it paused, as
		/// Unity does.
		/// </summary>
		public void Simulate(float t, bool withChildren = true, bool restart = true)
		{
			foreach (ParticleSystem system in Systems(withChildren))
			{
				if (restart)
				{
					system._particles = new Particle[0];
				}
				system._playing = true;
				system._paused = true;
			}
		}

		/// <summary>
		/// Copies the particles alive into the array; answers how many were copied.
		/// </summary>
		public int GetParticles(Particle[] particles)
		{
			Particle[] alive = _particles;
			int count = Math.Min(particles.Length, alive.Length);
			Array.Copy(alive, particles, count);
			return count;
		}

		/// <summary>
		/// Replaces the particles alive with the first size of the array.
		/// </summary>
		public void SetParticles(Particle[] particles, int size)
		{
			int count = Math.Max(0, Math.Min(size, particles.Length));
			Particle[] copy = new Particle[count];
			Array.Copy(particles, copy, count);
			_particles = copy;
		}

		/// <summary>
		/// A system plays each time its object is turned on, when playOnAwake.
		/// </summary>
		internal override void EngineEnable()
		{
			if (_playOnAwake)
			{
				_playing = true;
				_paused = false;
			}
		}

		/// <summary>
		/// A system whose object is turned off stops, and its particles go.
		/// </summary>
		internal override void EngineDisable()
		{
			_playing = false;
			_paused = false;
			_particles = new Particle[0];
		}

		private IEnumerable<ParticleSystem> Systems(bool withChildren)
		{
			if (!withChildren)
			{
				return new ParticleSystem[] { this };
			}
			return GetComponentsInChildren<ParticleSystem>(true);
		}
	}
}
