// Stand-in for Unity's Transform and RectTransform: the hierarchy and its spaces.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space
	{
		World = 0,
		Self = 1
	}

	/// <summary>
	/// Position, rotation and scale of a GameObject, its parent and its ordered children.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		internal Vector3 _localPosition = Vector3.zero;
		internal Quaternion _localRotation = Quaternion.identity;
		internal Vector3 _localScale = Vector3.one;
		internal Transform _parent;
		internal readonly List<Transform> _children = new List<Transform>();

		public Vector3 localPosition
		{
			get { return _localPosition; }
			set { _localPosition = value; }
		}

		public Quaternion localRotation
		{
			get { return _localRotation; }
			set { _localRotation = value; }
		}

		public Vector3 localScale
		{
			get { return _localScale; }
			set { _localScale = value; }
		}

		public Vector3 localEulerAngles
		{
			get { return _localRotation.eulerAngles; }
			set { _localRotation = Quaternion.Euler(value); }
		}

		public Vector3 position
		{
			get { return _parent == null ? _localPosition : _parent.TransformPoint(_localPosition); }
			set { _localPosition = _parent == null ? value : _parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return _parent == null ? _localRotation : _parent.rotation * _localRotation; }
			set { _localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		/// <summary>
		/// The world scale, as the product of the local scales up the hierarchy.
		/// </summary>
		public Vector3 lossyScale
		{
			get { return _parent == null ? _localScale : Vector3.Scale(_parent.lossyScale, _localScale); }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation(value); }
		}

		public Vector3 up
		{
			get { return rotation * Vector3.up; }
			set { rotation = Quaternion.FromToRotation(Vector3.up, value); }
		}

		public Transform parent
		{
			get { return _parent; }
			set { SetParent(value, true); }
		}

		public int childCount
		{
			get { return _children.Count; }
		}

		public Transform GetChild(int index)
		{
			if (index < 0 || index >= _children.Count)
			{
				throw new UnityException("Transform child out of bounds");
			}
			return _children[index];
		}

		public void SetParent(Transform parent)
		{
			SetParent(parent, true);
		}

		/// <summary>
		/// Moves this object under <paramref name="parent"/> (null: to the scene root) as its last
		/// child; with <paramref name="worldPositionStays"/> the world pose is kept.
		/// </summary>
		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if (parent == _parent)
			{
				return;
			}
			for (Transform t = parent; t != null; t = t._parent)
			{
				if (t == this)
				{
					Debug.LogError("Cannot make a transform a child of itself or of its descendants.");
					return;
				}
			}
			Vector3 worldPosition = position;
			Quaternion worldRotation = rotation;
			Vector3 worldScale = lossyScale;
			if (_parent != null)
			{
				_parent._children.Remove(this);
			}
			else
			{
				EngineHost.RemoveRoot(_gameObject);
			}
			_parent = parent;
			if (parent != null)
			{
				parent._children.Add(this);
			}
			else
			{
				EngineHost.AddRoot(_gameObject);
			}
			if (worldPositionStays)
			{
				position = worldPosition;
				rotation = worldRotation;
				Vector3 parentScale = parent == null ? Vector3.one : parent.lossyScale;
				_localScale = new Vector3(SafeDivide(worldScale.x, parentScale.x), SafeDivide(worldScale.y, parentScale.y), SafeDivide(worldScale.z, parentScale.z));
			}
			EngineHost.UpdateActiveInHierarchy(_gameObject);
		}

		private static float SafeDivide(float a, float b)
		{
			return b == 0f ? 0f : a / b;
		}

		public void SetAsFirstSibling()
		{
			SetSiblingIndex(0);
		}

		public void SetAsLastSibling()
		{
			SetSiblingIndex(int.MaxValue);
		}

		public void SetSiblingIndex(int index)
		{
			List<Transform> siblings = _parent != null ? _parent._children : null;
			if (siblings == null)
			{
				EngineHost.SetRootSiblingIndex(_gameObject, index);
				return;
			}
			siblings.Remove(this);
			siblings.Insert(Math.Max(0, Math.Min(index, siblings.Count)), this);
		}

		public bool IsChildOf(Transform parent)
		{
			for (Transform t = this; t != null; t = t._parent)
			{
				if (t == parent)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Finds a child by name, or a descendant by path ("A/B"). A missing part is made as a blank,
		/// active GameObject (with a RectTransform when its parent has one): the scene is not written.
		/// </summary>
		public Transform Find(string n)
		{
			if (n == null)
			{
				return null;
			}
			Transform t = this;
			foreach (string part in n.Split('/'))
			{
				if (part.Length == 0)
				{
					continue;
				}
				Transform next = t.FindChildNoCreate(part);
				if (next == null)
				{
					GameObject blank = t._gameObject._isAsset ? GameObject.CreateAsset(part) : new GameObject(part);
					if (t is RectTransform)
					{
						blank.AddComponent(typeof(RectTransform));
					}
					blank.layer = t._gameObject.layer;
					blank._transform.SetParent(t, false);
					next = blank._transform;
				}
				t = next;
			}
			return t;
		}

		internal Transform FindChildNoCreate(string childName)
		{
			for (int i = 0; i < _children.Count; i++)
			{
				if (_children[i]._gameObject.name == childName)
				{
					return _children[i];
				}
			}
			return null;
		}

		public void Translate(Vector3 translation, Space relativeTo)
		{
			if (relativeTo == Space.World)
			{
				position += translation;
			}
			else
			{
				position += TransformDirection(translation);
			}
		}

		public void Rotate(Vector3 eulers, Space relativeTo)
		{
			Quaternion eulerRot = Quaternion.Euler(eulers.x, eulers.y, eulers.z);
			if (relativeTo == Space.Self)
			{
				_localRotation = _localRotation * eulerRot;
			}
			else
			{
				Quaternion r = rotation;
				rotation = r * (Quaternion.Inverse(r) * eulerRot * r);
			}
		}

		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			Vector3 worldAxis = relativeTo == Space.Self ? TransformDirection(axis) : axis;
			rotation = Quaternion.AngleAxis(angle, worldAxis) * rotation;
		}

		public void LookAt(Transform target)
		{
			LookAt(target.position, Vector3.up);
		}

		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 direction = worldPosition - position;
			if (direction.sqrMagnitude > 1e-10f)
			{
				rotation = Quaternion.LookRotation(direction, worldUp);
			}
		}

		/// <summary>
		/// Local point to world space (scale, rotation and position up the hierarchy).
		/// </summary>
		public Vector3 TransformPoint(Vector3 position)
		{
			Vector3 p = _localPosition + _localRotation * Vector3.Scale(_localScale, position);
			return _parent == null ? p : _parent.TransformPoint(p);
		}

		public Vector3 InverseTransformPoint(Vector3 position)
		{
			Vector3 p = _parent == null ? position : _parent.InverseTransformPoint(position);
			p = Quaternion.Inverse(_localRotation) * (p - _localPosition);
			return InverseScale(p, _localScale);
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}

		public Vector3 InverseTransformDirection(Vector3 direction)
		{
			return Quaternion.Inverse(rotation) * direction;
		}

		public Vector3 TransformVector(Vector3 vector)
		{
			Vector3 v = _localRotation * Vector3.Scale(_localScale, vector);
			return _parent == null ? v : _parent.TransformVector(v);
		}

		private static Vector3 InverseScale(Vector3 v, Vector3 scale)
		{
			return new Vector3(SafeDivide(v.x, scale.x), SafeDivide(v.y, scale.y), SafeDivide(v.z, scale.z));
		}

		/// <summary>
		/// Children in sibling order, read by index as Unity does (moving a child away during the
		/// loop skips the next one).
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return new ChildEnumerator(this);
		}

		private sealed class ChildEnumerator : IEnumerator
		{
			private readonly Transform _outer;
			private int _index = -1;

			public ChildEnumerator(Transform outer)
			{
				_outer = outer;
			}

			public object Current
			{
				get { return _outer.GetChild(_index); }
			}

			public bool MoveNext()
			{
				return ++_index < _outer.childCount;
			}

			public void Reset()
			{
				_index = -1;
			}
		}
	}

	/// <summary>
	/// A UI transform: anchors, pivot and size within the parent's rectangle.
	/// </summary>
	public sealed class RectTransform : Transform
	{
		internal Vector2 _anchorMin = new Vector2(0.5f, 0.5f);
		internal Vector2 _anchorMax = new Vector2(0.5f, 0.5f);
		internal Vector2 _pivot = new Vector2(0.5f, 0.5f);
		internal Vector2 _sizeDelta = new Vector2(100f, 100f);

		/// <summary>
		/// The pivot's position relative to the anchors' reference point in the parent's rectangle.
		/// </summary>
		public Vector2 anchoredPosition
		{
			get
			{
				Vector2 reference = AnchorReference();
				return new Vector2(_localPosition.x - reference.x, _localPosition.y - reference.y);
			}
			set
			{
				Vector2 reference = AnchorReference();
				_localPosition = new Vector3(value.x + reference.x, value.y + reference.y, _localPosition.z);
			}
		}

		/// <summary>
		/// The rectangle in local space: the parent's size between the anchors plus sizeDelta (a root
		/// rectangle is sizeDelta), placed around the pivot.
		/// </summary>
		public Rect rect
		{
			get
			{
				Vector2 size = Size();
				return new Rect(-_pivot.x * size.x, -_pivot.y * size.y, size.x, size.y);
			}
		}

		private Vector2 Size()
		{
			RectTransform parentRect = _parent as RectTransform;
			if (parentRect == null)
			{
				return _sizeDelta;
			}
			Vector2 parentSize = parentRect.Size();
			return Vector2.Scale(parentSize, _anchorMax - _anchorMin) + _sizeDelta;
		}

		private Vector2 AnchorReference()
		{
			RectTransform parentRect = _parent as RectTransform;
			if (parentRect == null)
			{
				return Vector2.zero;
			}
			Rect pr = parentRect.rect;
			Vector2 anchor = _anchorMin + Vector2.Scale(_anchorMax - _anchorMin, _pivot);
			return new Vector2(pr.x + anchor.x * pr.width, pr.y + anchor.y * pr.height);
		}
	}
}
