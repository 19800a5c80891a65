// Stand-in for Unity's Rect, Bounds and Ray.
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

		public Rect(Vector2 position, Vector2 size)
		{
			_x = position.x;
			_y = position.y;
			_width = size.x;
			_height = size.y;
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

		public Vector2 position
		{
			get { return new Vector2(_x, _y); }
			set { _x = value.x; _y = value.y; }
		}

		public Vector2 size
		{
			get { return new Vector2(_width, _height); }
			set { _width = value.x; _height = value.y; }
		}

		public Vector2 center
		{
			get { return new Vector2(_x + _width / 2f, _y + _height / 2f); }
		}

		public float xMin
		{
			get { return Math.Min(_x, _x + _width); }
		}

		public float xMax
		{
			get { return Math.Max(_x, _x + _width); }
		}

		public float yMin
		{
			get { return Math.Min(_y, _y + _height); }
		}

		public float yMax
		{
			get { return Math.Max(_y, _y + _height); }
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax;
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

		public static bool operator ==(Rect lhs, Rect rhs)
		{
			return lhs.Equals(rhs);
		}

		public static bool operator !=(Rect lhs, Rect rhs)
		{
			return !lhs.Equals(rhs);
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

		public void Expand(float amount)
		{
			amount *= 0.5f;
			_extents += new Vector3(amount, amount, amount);
		}

		public void Expand(Vector3 amount)
		{
			_extents += amount * 0.5f;
		}

		public bool Contains(Vector3 point)
		{
			Vector3 lo = min;
			Vector3 hi = max;
			return point.x >= lo.x && point.x <= hi.x && point.y >= lo.y && point.y <= hi.y && point.z >= lo.z && point.z <= hi.z;
		}

		public bool Intersects(Bounds bounds)
		{
			Vector3 aMin = min, aMax = max, bMin = bounds.min, bMax = bounds.max;
			return aMin.x <= bMax.x && aMax.x >= bMin.x && aMin.y <= bMax.y && aMax.y >= bMin.y && aMin.z <= bMax.z && aMax.z >= bMin.z;
		}

		/// <summary>The point of the box nearest to <paramref name="point"/> (itself when inside).</summary>
		public Vector3 ClosestPoint(Vector3 point)
		{
			Vector3 lo = min;
			Vector3 hi = max;
			return new Vector3(Mathf.Clamp(point.x, lo.x, hi.x), Mathf.Clamp(point.y, lo.y, hi.y), Mathf.Clamp(point.z, lo.z, hi.z));
		}

		public float SqrDistance(Vector3 point)
		{
			return (ClosestPoint(point) - point).sqrMagnitude;
		}

		/// <summary>Slab test; the distance is along the ray's (normalized) direction, 0 from inside.</summary>
		public bool IntersectRay(Ray ray, out float distance)
		{
			Vector3 lo = min;
			Vector3 hi = max;
			double tMin = double.NegativeInfinity;
			double tMax = double.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				double o = ray.origin[i];
				double d = ray.direction[i];
				if (Math.Abs(d) < 1e-12)
				{
					if (o < lo[i] || o > hi[i])
					{
						distance = 0f;
						return false;
					}
					continue;
				}
				double t1 = (lo[i] - o) / d;
				double t2 = (hi[i] - o) / d;
				if (t1 > t2)
				{
					double tmp = t1;
					t1 = t2;
					t2 = tmp;
				}
				tMin = Math.Max(tMin, t1);
				tMax = Math.Min(tMax, t2);
				if (tMin > tMax)
				{
					distance = 0f;
					return false;
				}
			}
			if (tMax < 0)
			{
				distance = 0f;
				return false;
			}
			distance = (float)Math.Max(0, tMin);
			return true;
		}

		public bool IntersectRay(Ray ray)
		{
			float distance;
			return IntersectRay(ray, out distance);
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

	/// <summary>An origin and a normalized direction.</summary>
	public struct Ray
	{
		private Vector3 _origin;
		private Vector3 _direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			_origin = origin;
			_direction = direction.normalized;
		}

		public Vector3 origin
		{
			get { return _origin; }
			set { _origin = value; }
		}

		public Vector3 direction
		{
			get { return _direction; }
			set { _direction = value.normalized; }
		}

		public Vector3 GetPoint(float distance)
		{
			return _origin + _direction * distance;
		}

		public override string ToString()
		{
			return "Origin: " + _origin + ", Dir: " + _direction;
		}
	}
}
