// Stand-in for UnityEngine.Random: Unity's xorshift128 generator and ranges.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Seeded from the clock at start, or from env var UNITY_RANDOM_SEED when set (also after a host
	/// reset), so that a run can be repeated.
	/// </summary>
	public static class Random
	{
		private static uint _x, _y, _z, _w;

		static Random()
		{
			Reseed();
		}

		internal static void Reseed()
		{
			string seed = Environment.GetEnvironmentVariable("UNITY_RANDOM_SEED");
			int value;
			if (!string.IsNullOrEmpty(seed) && int.TryParse(seed, out value))
			{
				InitState(value);
			}
			else
			{
				InitState(Environment.TickCount ^ (int)DateTime.Now.Ticks);
			}
		}

		public static void InitState(int seed)
		{
			_x = (uint)seed;
			_y = _x * 1812433253u + 1u;
			_z = _y * 1812433253u + 1u;
			_w = _z * 1812433253u + 1u;
		}

		private static uint Next()
		{
			uint t = _x ^ (_x << 11);
			_x = _y;
			_y = _z;
			_z = _w;
			_w = _w ^ (_w >> 19) ^ t ^ (t >> 8);
			return _w;
		}

		/// <summary>A float in [0, 1], both ends included.</summary>
		public static float value
		{
			get { return (Next() & 0x7FFFFFu) / 8388607f; }
		}

		/// <summary>A float in [min, max], both ends included.</summary>
		public static float Range(float min, float max)
		{
			return min + (max - min) * value;
		}

		/// <summary>An int in [min, max): the upper end is excluded (from (max, min] when max is below min).</summary>
		public static int Range(int min, int max)
		{
			if (min < max)
			{
				return (int)(min + Next() % (uint)(max - min));
			}
			if (min > max)
			{
				return (int)(min - Next() % (uint)(min - max));
			}
			return min;
		}
	}
}
