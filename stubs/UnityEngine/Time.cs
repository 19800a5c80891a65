// Stand-in for Unity's Time: scaled and unscaled clocks advanced by the host's frames.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Frame clocks. Inside FixedUpdate (and physics), time and deltaTime read the fixed clock.
	/// </summary>
	public static class Time
	{
		internal static double _time;
		internal static double _fixedTime;
		internal static float _deltaTime;
		internal static float _unscaledDeltaTime;
		internal static float _fixedDeltaTime = 0.02f;
		internal static float _timeScale = 1f;
		internal static int _frameCount;
		internal static bool _inFixedStep;

		internal static void Reset()
		{
			_time = 0;
			_fixedTime = 0;
			_deltaTime = 0f;
			_unscaledDeltaTime = 0f;
			_fixedDeltaTime = 0.02f;
			_timeScale = 1f;
			_frameCount = 0;
			_inFixedStep = false;
		}

		/// <summary>
		/// Starts a frame of <paramref name="unscaledDelta"/> seconds.
		/// </summary>
		internal static void BeginFrame(float unscaledDelta)
		{
			_frameCount++;
			_unscaledDeltaTime = unscaledDelta;
			_deltaTime = Math.Min(unscaledDelta, maximumDeltaTime) * _timeScale;
			_time += _deltaTime;
		}

		/// <summary>Scaled seconds since the start (the fixed clock inside FixedUpdate).</summary>
		public static float time
		{
			get { return (float)(_inFixedStep ? _fixedTime : _time); }
		}

		/// <summary>Scaled seconds of this frame (fixedDeltaTime inside FixedUpdate).</summary>
		public static float deltaTime
		{
			get { return _inFixedStep ? _fixedDeltaTime : _deltaTime; }
		}

		public static float unscaledDeltaTime
		{
			get { return _unscaledDeltaTime; }
		}

		public static float fixedDeltaTime
		{
			get { return _fixedDeltaTime; }
			set { _fixedDeltaTime = Math.Max(value, 0.0001f); }
		}

		public static float maximumDeltaTime { get; set; } = 1f / 3f;

		public static float timeScale
		{
			get { return _timeScale; }
			set { _timeScale = Math.Max(0f, value); }
		}

		public static int frameCount
		{
			get { return _frameCount; }
		}
	}
}
