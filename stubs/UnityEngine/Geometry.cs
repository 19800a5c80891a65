// Stand-in for Unity's Rect and Bounds.
using System;
using System.Globalization;

namespace UnityEngine
{
	/// <summary>A 2D rectangle from its minimum corner and its size.</summary>
	public struct Rect : IEquatable<Rect>
	{
		private float _x;
		private float _y;
		private float _width;
		private float _height;

		public Rect(float x, float y, float width, float height)
		{
			_x = x;
			_y = y;
			_width = width;
			_height = height;
		}

		public float x
		{
			get { return _x; }
			set { _x = value; }
		}

		public float y
		{
			get { return _y; }
			set { _y = value; }
		}

		public float width
		{
			get { return _width; }
			set { _width = value; }
		}

		public float height
		{
			get { return _height; }
			set { _height = value; }
		}

		public bool Equals(Rect other)
		{
			return _x.Equals(other._x) && _y.Equals(other._y) && _width.Equals(other._width) && _height.Equals(other._height);
		}

		public override bool Equals(object other)
		{
			return other is Rect r && Equals(r);
		}

		public override int GetHashCode()
		{
			return _x.GetHashCode() ^ (_width.GetHashCode() << 2) ^ (_y.GetHashCode() >> 2) ^ (_height.GetHashCode() >> 1);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", _x, _y, _width, _height);
		}
	}

	/// <summary>An axis-aligned box.</summary>
	public struct Bounds : IEquatable<Bounds>
	{
		private Vector3 _center;
		private Vector3 _extents;

		public Bounds(Vector3 center, Vector3 size)
		{
			_center = center;
			_extents = size * 0.5f;
		}

		public Vector3 center
		{
			get { return _center; }
			set { _center = value; }
		}

		public Vector3 size
		{
			get { return _extents * 2f; }
			set { _extents = value * 0.5f; }
		}

		public Vector3 extents
		{
			get { return _extents; }
			set { _extents = value; }
		}

		public Vector3 min
		{
			get { return _center - _extents; }
			set { SetMinMax(value, max); }
		}

		public Vector3 max
		{
			get { return _center + _extents; }
			set { SetMinMax(min, value); }
		}

		public void SetMinMax(Vector3 min, Vector3 max)
		{
			_extents = (max - min) * 0.5f;
			_center = min + _extents;
		}

		public void Encapsulate(Vector3 point)
		{
			SetMinMax(Vector3.Min(min, point), Vector3.Max(max, point));
		}

		public void Encapsulate(Bounds bounds)
		{
			Encapsulate(bounds.center - bounds.extents);
			Encapsulate(bounds.center + bounds.extents);
		}

		/// <summary>The point of the box nearest to <paramref name="point"/> (itself when inside).</summary>
		public Vector3 ClosestPoint(Vector3 point)
		{
			Vector3 lo = min;
			Vector3 hi = max;
			return new Vector3(Mathf.Clamp(point.x, lo.x, hi.x), Mathf.Clamp(point.y, lo.y, hi.y), Mathf.Clamp(point.z, lo.z, hi.z));
		}

		public bool Equals(Bounds other)
		{
			return _center.Equals(other._center) && _extents.Equals(other._extents);
		}

		public override bool Equals(object other)
		{
			return other is Bounds b && Equals(b);
		}

		public override int GetHashCode()
		{
			return _center.GetHashCode() ^ (_extents.GetHashCode() << 2);
		}

		public static bool operator ==(Bounds lhs, Bounds rhs)
		{
			return lhs._center == rhs._center && lhs._extents == rhs._extents;
		}

		public static bool operator !=(Bounds lhs, Bounds rhs)
		{
			return !(lhs == rhs);
		}

		public override string ToString()
		{
			return "Center: " + _center + ", Extents: " + _extents;
		}
	}
}
