// Stand-in for Unity: plain physics. Bodies move by their velocity, colliders are axis-aligned boxes, and trigger and collision messages go out when boxes start or stop touching.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// How AddForce and AddTorque change a body's velocity.
	/// </summary>
	public enum ForceMode
	{
		Force = 0,
		Impulse = 1,
		VelocityChange = 2,
		Acceleration = 5
	}

	/// <summary>
	/// Axes along which a body may not move or turn.
	/// </summary>
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezeRotation = 112,
		FreezeAll = 126
	}

	/// <summary>
	/// The game's layers: Unity's built-in ones, then the game's own from 8 up.
	/// </summary>
	public struct LayerMask
	{
		private static readonly string[] _layerNames = BuildLayerNames();

		/// <summary>
		/// The index of the named layer, or -1 when there is none.
		/// </summary>
		public static int NameToLayer(string layerName)
		{
			return Array.IndexOf(_layerNames, layerName);
		}

		private static string[] BuildLayerNames()
		{
			string[] names = new string[32];
			names[0] = "Default";
			names[1] = "TransparentFX";
			names[2] = "Ignore Raycast";
			names[4] = "Water";
			names[5] = "UI";
			string[] gameLayers = { "Player", "Obstacle", "Missile", "MovingObstacle", "Platform", "Boss", "BallTrigger", "Ball", "CoinMagnet" };
			for (int i = 0; i < gameLayers.Length; i++)
			{
				names[8 + i] = gameLayers[i];
			}
			return names;
		}
	}

	/// <summary>
	/// What a raycast hit.
	/// </summary>
	public struct RaycastHit
	{
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
		public float distance { get; internal set; }
		public Collider collider { get; internal set; }
	}

	/// <summary>
	/// One point where two colliders touch. The normal points from the other collider toward this
	/// one.
	/// </summary>
	public struct ContactPoint
	{
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
	}

	/// <summary>
	/// A collision as seen by one of the two objects: what it hit and where.
	/// </summary>
	public class Collision
	{
		internal Collider _collider;
		internal Rigidbody _rigidbody;
		internal ContactPoint[] _contacts;

		/// <summary>
		/// The object hit: the body's object when the collider has a body, else the collider's.
		/// </summary>
		public GameObject gameObject
		{
			get { return _rigidbody != null ? _rigidbody.gameObject : _collider.gameObject; }
		}

		public Transform transform
		{
			get { return _rigidbody != null ? _rigidbody.transform : _collider.transform; }
		}

		public ContactPoint[] contacts
		{
			get { return _contacts; }
		}
	}

	/// <summary>
	/// A body the physics step moves by its velocity (and by gravity when useGravity), unless it is
	/// kinematic.
	/// </summary>
	public class Rigidbody : Component
	{
		private const float _maxAngularVelocity = 7f;

		[NonSerialized]
		private Vector3 _velocity;
		[NonSerialized]
		private Vector3 _angularVelocity;
		[NonSerialized]
		private Vector3 _pendingVelocityChange;
		[NonSerialized]
		private Vector3 _pendingAngularVelocityChange;
		[NonSerialized]
		private bool _hasPendingPosition;
		[NonSerialized]
		private Vector3 _pendingPosition;
		[NonSerialized]
		private bool _hasPendingRotation;
		[NonSerialized]
		private Quaternion _pendingRotation;
		private bool _isKinematic;
		private bool _useGravity = true;
		private float _mass = 1f;
		private RigidbodyConstraints _constraints;

		/// <summary>
		/// How far the last physics step moved the body; the step sweeps the body's colliders
		/// along it so fast bodies do not pass through thin ones.
		/// </summary>
		[NonSerialized]
		internal Vector3 _stepDisplacement;

		public Vector3 velocity
		{
			get { return _velocity; }
			set { _velocity = value; }
		}

		/// <summary>
		/// Turning speed in radians per second.
		/// </summary>
		public Vector3 angularVelocity
		{
			get { return _angularVelocity; }
			set { _angularVelocity = value; }
		}

		public bool isKinematic
		{
			get { return _isKinematic; }
			set { _isKinematic = value; }
		}

		public bool useGravity
		{
			get { return _useGravity; }
			set { _useGravity = value; }
		}

		public RigidbodyConstraints constraints
		{
			get { return _constraints; }
			set { _constraints = value; }
		}

		/// <summary>
		/// The body's position, which is its transform's.
		/// </summary>
		public Vector3 position
		{
			get { return transform.position; }
			set { transform.position = value; }
		}

		/// <summary>
		/// The body's rotation, which is its transform's.
		/// </summary>
		public Quaternion rotation
		{
			get { return transform.rotation; }
			set { transform.rotation = value; }
		}

		/// <summary>
		/// Moves the body to the position at the next physics step.
		/// </summary>
		public void MovePosition(Vector3 position)
		{
			_hasPendingPosition = true;
			_pendingPosition = position;
		}

		/// <summary>
		/// Turns the body to the rotation at the next physics step.
		/// </summary>
		public void MoveRotation(Quaternion rot)
		{
			_hasPendingRotation = true;
			_pendingRotation = rot;
		}

		public void AddForce(Vector3 force)
		{
			AddForce(force, ForceMode.Force);
		}

		/// <summary>
		/// Changes the velocity at the next physics step; a Force or Acceleration acts for one step.
		/// </summary>
		public void AddForce(Vector3 force, ForceMode mode)
		{
			_pendingVelocityChange += VelocityChangeOf(force, mode);
		}

		public void AddTorque(Vector3 torque)
		{
			AddTorque(torque, ForceMode.Force);
		}

		/// <summary>
		/// Changes the turning speed at the next physics step, as AddForce does the velocity (the
		/// body's inertia is taken as its mass).
		/// </summary>
		public void AddTorque(Vector3 torque, ForceMode mode)
		{
			_pendingAngularVelocityChange += VelocityChangeOf(torque, mode);
		}

		private Vector3 VelocityChangeOf(Vector3 amount, ForceMode mode)
		{
			switch (mode)
			{
				case ForceMode.Force:
					return amount * (Time.fixedDeltaTime / _mass);
				case ForceMode.Acceleration:
					return amount * Time.fixedDeltaTime;
				case ForceMode.Impulse:
					return amount / _mass;
				default:
					return amount;
			}
		}

		internal override void EngineAwake()
		{
			Physics.Register(this);
		}

		internal override void EngineDestroy()
		{
			Physics.Unregister(this);
		}

		/// <summary>
		/// Moves the body for one physics step of dt seconds.
		/// </summary>
		internal void Integrate(float dt, Vector3 gravity)
		{
			Transform bodyTransform = transform;
			Vector3 startPosition = bodyTransform.position;
			if (_hasPendingPosition)
			{
				bodyTransform.position = FreezeMove(startPosition, _pendingPosition);
				_hasPendingPosition = false;
			}
			if (_hasPendingRotation)
			{
				if ((_constraints & RigidbodyConstraints.FreezeRotation) != RigidbodyConstraints.FreezeRotation)
				{
					bodyTransform.rotation = _pendingRotation;
				}
				_hasPendingRotation = false;
			}
			if (_isKinematic)
			{
				_pendingVelocityChange = Vector3.zero;
				_pendingAngularVelocityChange = Vector3.zero;
				_stepDisplacement = bodyTransform.position - startPosition;
				return;
			}
			_velocity += _pendingVelocityChange;
			_angularVelocity += _pendingAngularVelocityChange;
			_pendingVelocityChange = Vector3.zero;
			_pendingAngularVelocityChange = Vector3.zero;
			if (_useGravity)
			{
				_velocity += gravity * dt;
			}
			_velocity = FreezeVelocity(_velocity);
			if (_velocity != Vector3.zero)
			{
				bodyTransform.position = bodyTransform.position + _velocity * dt;
			}
			if ((_constraints & RigidbodyConstraints.FreezeRotation) != 0)
			{
				_angularVelocity = Vector3.zero;
			}
			else if (_angularVelocity != Vector3.zero)
			{
				if (_angularVelocity.magnitude > _maxAngularVelocity)
				{
					_angularVelocity = _angularVelocity.normalized * _maxAngularVelocity;
				}
				float angle = _angularVelocity.magnitude * dt * Mathf.Rad2Deg;
				bodyTransform.rotation = Quaternion.AngleAxis(angle, _angularVelocity.normalized) * bodyTransform.rotation;
			}
			_stepDisplacement = bodyTransform.position - startPosition;
		}

		/// <summary>
		/// The target position with the frozen axes kept at the current one.
		/// </summary>
		internal Vector3 FreezeMove(Vector3 current, Vector3 target)
		{
			if ((_constraints & RigidbodyConstraints.FreezePositionX) != 0)
			{
				target.x = current.x;
			}
			if ((_constraints & RigidbodyConstraints.FreezePositionY) != 0)
			{
				target.y = current.y;
			}
			if ((_constraints & RigidbodyConstraints.FreezePositionZ) != 0)
			{
				target.z = current.z;
			}
			return target;
		}

		private Vector3 FreezeVelocity(Vector3 v)
		{
			return FreezeMove(Vector3.zero, v);
		}
	}

	/// <summary>
	/// Base of the colliders. The physics stand-in treats every collider as the axis-aligned box of
	/// its bounds.
	/// </summary>
	public class Collider : SwitchableComponent
	{
		private bool _isTrigger;

		/// <summary>
		/// Order of registration, which keys the pairs of touching colliders.
		/// </summary>
		[NonSerialized]
		internal int _physicsId;

		// Per-step scratch of the physics step.
		[NonSerialized]
		internal Bounds _stepBounds;
		[NonSerialized]
		internal Bounds _stepSweptBounds;
		[NonSerialized]
		internal Rigidbody _stepBody;
		[NonSerialized]
		internal int _stepLayer;
		[NonSerialized]
		internal float _stepMaxZ;

		public bool isTrigger
		{
			get { return _isTrigger; }
			set { _isTrigger = value; }
		}

		/// <summary>
		/// The world-space box around the collider.
		/// </summary>
		public Bounds bounds
		{
			get { return ComputeBounds(); }
		}

		internal virtual Bounds ComputeBounds()
		{
			return new Bounds(transform.position, Vector3.zero);
		}

		/// <summary>
		/// Whether the collider takes part in physics now: not destroyed, enabled, and on an active
		/// object.
		/// </summary>
		internal bool IsLive()
		{
			return IsAlive && _enabled && _gameObject._activeInHierarchy;
		}

		/// <summary>
		/// How far below its centre a rounded collider's bottom may meet another's top and still
		/// rest on it, as a capsule or sphere rides over a low edge. Zero for boxes.
		/// </summary>
		internal virtual float RoundedBottomTolerance()
		{
			return 0f;
		}

		internal override void EngineAwake()
		{
			Physics.Register(this);
		}

		internal override void EngineDestroy()
		{
			Physics.Unregister(this);
		}

		/// <summary>
		/// The world box of a local box (centre and half size) under the transform, rotation and
		/// scale included.
		/// </summary>
		internal static Bounds WorldBox(Transform t, Vector3 localCenter, Vector3 localHalfSize)
		{
			Vector3 worldCenter = t.TransformPoint(localCenter);
			Vector3 ax = t.TransformVector(new Vector3(localHalfSize.x, 0f, 0f));
			Vector3 ay = t.TransformVector(new Vector3(0f, localHalfSize.y, 0f));
			Vector3 az = t.TransformVector(new Vector3(0f, 0f, localHalfSize.z));
			Vector3 extents = new Vector3(
				Mathf.Abs(ax.x) + Mathf.Abs(ay.x) + Mathf.Abs(az.x),
				Mathf.Abs(ax.y) + Mathf.Abs(ay.y) + Mathf.Abs(az.y),
				Mathf.Abs(ax.z) + Mathf.Abs(ay.z) + Mathf.Abs(az.z));
			return new Bounds(worldCenter, extents * 2f);
		}
	}

	public class BoxCollider : Collider
	{
		private Vector3 _center;
		private Vector3 _size = Vector3.one;

		public Vector3 center
		{
			get { return _center; }
			set { _center = value; }
		}

		public Vector3 size
		{
			get { return _size; }
			set { _size = value; }
		}

		internal override Bounds ComputeBounds()
		{
			return WorldBox(transform, _center, _size * 0.5f);
		}
	}

	public class SphereCollider : Collider
	{
		private Vector3 _center;
		private float _radius = 0.5f;

		public float radius
		{
			get { return _radius; }
			set { _radius = value; }
		}

		private float WorldRadius()
		{
			Vector3 scale = transform.lossyScale;
			return _radius * Mathf.Max(Mathf.Abs(scale.x), Mathf.Max(Mathf.Abs(scale.y), Mathf.Abs(scale.z)));
		}

		internal override Bounds ComputeBounds()
		{
			return new Bounds(transform.TransformPoint(_center), Vector3.one * (2f * WorldRadius()));
		}

		internal override float RoundedBottomTolerance()
		{
			return WorldRadius() * 0.5f;
		}
	}

	/// <summary>
	/// A capsule along its direction axis (0 = x, 1 = y, 2 = z).
	/// </summary>
	public class CapsuleCollider : Collider
	{
		private Vector3 _center;
		private float _radius = 0.5f;
		private float _height = 2f;
		private int _direction = 1;

		public Vector3 center
		{
			get { return _center; }
			set { _center = value; }
		}

		public float radius
		{
			get { return _radius; }
			set { _radius = value; }
		}

		public float height
		{
			get { return _height; }
			set { _height = value; }
		}

		private float WorldRadius(Vector3 scale)
		{
			float a = _direction == 0 ? Mathf.Abs(scale.y) : Mathf.Abs(scale.x);
			float b = _direction == 2 ? Mathf.Abs(scale.y) : Mathf.Abs(scale.z);
			return _radius * Mathf.Max(a, b);
		}

		internal override Bounds ComputeBounds()
		{
			Transform t = transform;
			Vector3 scale = t.lossyScale;
			Vector3 localAxis = _direction == 0 ? Vector3.right : (_direction == 1 ? Vector3.up : Vector3.forward);
			float axisScale = Mathf.Abs(_direction == 0 ? scale.x : (_direction == 1 ? scale.y : scale.z));
			float worldRadius = WorldRadius(scale);
			float halfHeight = Mathf.Max(_height * axisScale * 0.5f, worldRadius);
			Vector3 segment = t.TransformDirection(localAxis) * (halfHeight - worldRadius);
			Vector3 extents = new Vector3(Mathf.Abs(segment.x), Mathf.Abs(segment.y), Mathf.Abs(segment.z)) + Vector3.one * worldRadius;
			return new Bounds(t.TransformPoint(_center), extents * 2f);
		}

		internal override float RoundedBottomTolerance()
		{
			return WorldRadius(transform.lossyScale) * 0.5f;
		}
	}

	/// <summary>
	/// The physics world: settings, queries, and the fixed step the engine calls.
	/// </summary>
	public static class Physics
	{
		/// <summary>
		/// Colliders this close count as touching, so a body resting on another stays in contact:
		/// as in Unity, the sum of both colliders' contact offsets (0.01 each by default).
		/// </summary>
		private const float _contactOffset = 0.02f;

		public const int DefaultRaycastLayers = ~(1 << 2);

		private static Vector3 _gravity = new Vector3(0f, -9.81f, 0f);
		private static readonly uint[] _ignoredLayers = new uint[32];
		private static readonly List<Collider> _colliders = new List<Collider>();
		private static readonly HashSet<Collider> _colliderSet = new HashSet<Collider>(ReferenceComparer<Collider>.Instance);
		private static readonly List<Rigidbody> _bodies = new List<Rigidbody>();
		private static readonly HashSet<Rigidbody> _bodySet = new HashSet<Rigidbody>(ReferenceComparer<Rigidbody>.Instance);
		private static Dictionary<long, Contact> _contacts = new Dictionary<long, Contact>();
		private static Dictionary<long, Contact> _nextContacts = new Dictionary<long, Contact>();
		private static Collider[] _stepColliders = new Collider[256];
		private static float[] _stepKeys = new float[256];
		private static int _stepCount;
		private static readonly Dictionary<GameObject, Rigidbody> _bodyByObject = new Dictionary<GameObject, Rigidbody>(ReferenceComparer<GameObject>.Instance);
		private static readonly List<PendingMessage> _messages = new List<PendingMessage>();
		private static int _nextPhysicsId = 1;

		/// <summary>
		/// Makes colliders on the two layers pass through each other, or collide again.
		/// </summary>
		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
		{
			if (ignore)
			{
				_ignoredLayers[layer1] |= 1u << layer2;
				_ignoredLayers[layer2] |= 1u << layer1;
			}
			else
			{
				_ignoredLayers[layer1] &= ~(1u << layer2);
				_ignoredLayers[layer2] &= ~(1u << layer1);
			}
		}

		public static bool GetIgnoreLayerCollision(int layer1, int layer2)
		{
			return (_ignoredLayers[layer1] & (1u << layer2)) != 0;
		}

		/// <summary>
		/// The nearest collider box on the layers that the ray enters within maxDistance. A box the
		/// ray starts inside is not hit.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			hitInfo = new RaycastHit();
			if (direction == Vector3.zero)
			{
				return false;
			}
			Vector3 dir = direction.normalized;
			bool found = false;
			float nearest = maxDistance;
			for (int i = 0; i < _colliders.Count; i++)
			{
				Collider collider = _colliders[i];
				if (!QueryCandidate(collider, layerMask))
				{
					continue;
				}
				float distance;
				Vector3 normal;
				if (RayBox(origin, dir, collider.ComputeBounds(), out distance, out normal) && distance <= nearest)
				{
					nearest = distance;
					found = true;
					hitInfo.collider = collider;
					hitInfo.distance = distance;
					hitInfo.normal = normal;
					hitInfo.point = origin + dir * distance;
				}
			}
			return found;
		}

		/// <summary>
		/// The colliders on the layers whose boxes touch the sphere.
		/// </summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = ~0)
		{
			List<Collider> result = new List<Collider>();
			float radiusSquared = radius * radius;
			for (int i = 0; i < _colliders.Count; i++)
			{
				Collider collider = _colliders[i];
				if (!QueryCandidate(collider, layerMask))
				{
					continue;
				}
				Bounds box = collider.ComputeBounds();
				if ((box.ClosestPoint(position) - position).sqrMagnitude <= radiusSquared)
				{
					result.Add(collider);
				}
			}
			return result.ToArray();
		}

		/// <summary>
		/// Forgets every collider, body, contact and setting (the engine's Reset calls it).
		/// </summary>
		internal static void EngineReset()
		{
			_gravity = new Vector3(0f, -9.81f, 0f);
			Array.Clear(_ignoredLayers, 0, _ignoredLayers.Length);
			_colliders.Clear();
			_colliderSet.Clear();
			_bodies.Clear();
			_bodySet.Clear();
			_contacts.Clear();
			_nextContacts.Clear();
			Array.Clear(_stepColliders, 0, _stepColliders.Length);
			_stepCount = 0;
			_bodyByObject.Clear();
			_messages.Clear();
			_nextPhysicsId = 1;
		}

		internal static void Register(Collider collider)
		{
			if (_colliderSet.Add(collider))
			{
				collider._physicsId = _nextPhysicsId++;
				_colliders.Add(collider);
			}
		}

		internal static void Unregister(Collider collider)
		{
			if (_colliderSet.Remove(collider))
			{
				_colliders.Remove(collider);
			}
		}

		internal static void Register(Rigidbody body)
		{
			if (_bodySet.Add(body))
			{
				_bodies.Add(body);
			}
		}

		internal static void Unregister(Rigidbody body)
		{
			if (_bodySet.Remove(body))
			{
				_bodies.Remove(body);
			}
		}

		/// <summary>
		/// One physics step: moves the bodies, finds the touching colliders, pushes moving bodies out
		/// of solid ones, then sends the enter and exit messages.
		/// </summary>
		internal static void Step(float dt)
		{
			PruneDestroyed();
			_bodyByObject.Clear();
			for (int i = 0; i < _bodies.Count; i++)
			{
				Rigidbody body = _bodies[i];
				body._stepDisplacement = Vector3.zero;
				if (!body.gameObject.activeInHierarchy)
				{
					continue;
				}
				body.Integrate(dt, _gravity);
				_bodyByObject[body.gameObject] = body;
			}

			GatherColliders();
			FindContacts();
			SendContactMessages();
		}

		private static void PruneDestroyed()
		{
			for (int i = _colliders.Count - 1; i >= 0; i--)
			{
				if (_colliders[i] == null)
				{
					_colliderSet.Remove(_colliders[i]);
					_colliders.RemoveAt(i);
				}
			}
			for (int i = _bodies.Count - 1; i >= 0; i--)
			{
				if (_bodies[i] == null)
				{
					_bodySet.Remove(_bodies[i]);
					_bodies.RemoveAt(i);
				}
			}
		}

		/// <summary>
		/// Takes the live colliders with their boxes and bodies, sorted by the low z of their swept
		/// boxes (the track runs along z).
		/// </summary>
		private static void GatherColliders()
		{
			if (_stepColliders.Length < _colliders.Count)
			{
				int size = Math.Max(_colliders.Count, _stepColliders.Length * 2);
				_stepColliders = new Collider[size];
				_stepKeys = new float[size];
			}
			int count = 0;
			for (int i = 0; i < _colliders.Count; i++)
			{
				Collider collider = _colliders[i];
				if (!collider.IsLive())
				{
					continue;
				}
				Rigidbody body = BodyOf(collider);
				Bounds box = collider.ComputeBounds();
				collider._stepBounds = box;
				collider._stepBody = body;
				collider._stepLayer = collider.gameObject.layer;
				Bounds swept = box;
				if (!(body is null) && body._stepDisplacement != Vector3.zero)
				{
					swept.Encapsulate(new Bounds(box.center - body._stepDisplacement, box.size));
				}
				collider._stepSweptBounds = swept;
				collider._stepMaxZ = swept.max.z;
				_stepKeys[count] = swept.min.z;
				_stepColliders[count] = collider;
				count++;
			}
			for (int i = count; i < _stepCount; i++)
			{
				_stepColliders[i] = null;
			}
			_stepCount = count;
			Array.Sort(_stepKeys, _stepColliders, 0, count);
		}

		/// <summary>
		/// The body that carries the collider: the nearest Rigidbody on its object or an ancestor.
		/// </summary>
		private static Rigidbody BodyOf(Collider collider)
		{
			if (_bodyByObject.Count == 0)
			{
				return null;
			}
			for (Transform current = collider.transform; !(current is null); current = current.parent)
			{
				Rigidbody body;
				if (_bodyByObject.TryGetValue(current.gameObject, out body))
				{
					return body;
				}
			}
			return null;
		}

		/// <summary>
		/// Sweeps along z, tests each pair of boxes that may touch, and resolves solid contacts.
		/// </summary>
		private static void FindContacts()
		{
			_nextContacts.Clear();
			int count = _stepCount;
			for (int i = 0; i < count; i++)
			{
				Collider a = _stepColliders[i];
				float maxZ = a._stepMaxZ + _contactOffset;
				for (int j = i + 1; j < count; j++)
				{
					if (_stepKeys[j] > maxZ)
					{
						break;
					}
					Collider b = _stepColliders[j];
					if (a._stepBody is null && b._stepBody is null)
					{
						continue;
					}
					TestPair(a, b);
				}
			}
			Dictionary<long, Contact> swap = _contacts;
			_contacts = _nextContacts;
			_nextContacts = swap;
		}

		private static void TestPair(Collider a, Collider b)
		{
			Rigidbody bodyA = a._stepBody;
			Rigidbody bodyB = b._stepBody;
			if (!(bodyA is null) && ReferenceEquals(bodyA, bodyB))
			{
				return;
			}
			bool trigger = a.isTrigger || b.isTrigger;
			if (!trigger && !IsDynamic(bodyA) && !IsDynamic(bodyB))
			{
				return;
			}
			if (GetIgnoreLayerCollision(a._stepLayer, b._stepLayer))
			{
				return;
			}
			if (!Touch(a._stepSweptBounds, b._stepSweptBounds, _contactOffset))
			{
				return;
			}
			// Order the pair by registration so that its key is the same every step.
			if (a._physicsId > b._physicsId)
			{
				Collider swapCollider = a;
				a = b;
				b = swapCollider;
			}
			long key = ((long)a._physicsId << 32) | (uint)b._physicsId;
			Contact contact;
			if (!_contacts.TryGetValue(key, out contact))
			{
				contact = new Contact();
				contact.a = a;
				contact.b = b;
				contact.isNew = true;
			}
			else
			{
				contact.isNew = false;
			}
			contact.trigger = trigger;
			if (!trigger)
			{
				int axis;
				float sign;
				ContactAxis(a, b, out axis, out sign);
				Separate(a, b, axis, sign);
				contact.axis = axis;
				contact.sign = sign;
				contact.point = ContactPointOf(a._stepBounds, b._stepBounds, axis, sign);
			}
			_nextContacts[key] = contact;
		}

		private static bool IsDynamic(Rigidbody body)
		{
			return !(body is null) && !body.isKinematic;
		}

		private static bool Touch(Bounds a, Bounds b, float offset)
		{
			Vector3 aMin = a.min;
			Vector3 aMax = a.max;
			Vector3 bMin = b.min;
			Vector3 bMax = b.max;
			return aMin.x <= bMax.x + offset && bMin.x <= aMax.x + offset
				&& aMin.y <= bMax.y + offset && bMin.y <= aMax.y + offset
				&& aMin.z <= bMax.z + offset && bMin.z <= aMax.z + offset;
		}

		/// <summary>
		/// The axis and sign of the contact normal (from b toward a) of two touching solid colliders.
		/// A rounded collider whose bottom is just below the other's top rests on it; else the axis
		/// along which the boxes met last in this step's movement; else the axis of least overlap.
		/// </summary>
		private static void ContactAxis(Collider a, Collider b, out int axis, out float sign)
		{
			Bounds boxA = a._stepBounds;
			Bounds boxB = b._stepBounds;
			axis = -1;
			sign = 1f;
			if (RestsOn(a, boxA, boxB))
			{
				axis = 1;
				sign = 1f;
			}
			else if (RestsOn(b, boxB, boxA))
			{
				axis = 1;
				sign = -1f;
			}
			if (axis < 0)
			{
				Vector3 moveA = !(a._stepBody is null) ? a._stepBody._stepDisplacement : Vector3.zero;
				Vector3 moveB = !(b._stepBody is null) ? b._stepBody._stepDisplacement : Vector3.zero;
				Bounds previousA = new Bounds(boxA.center - moveA, boxA.size);
				Bounds previousB = new Bounds(boxB.center - moveB, boxB.size);
				Vector3 relativeMove = moveA - moveB;
				float latestEntry = float.NegativeInfinity;
				for (int k = 0; k < 3; k++)
				{
					float gap = Mathf.Max(previousB.min[k] - previousA.max[k], previousA.min[k] - previousB.max[k]);
					if (gap <= _contactOffset)
					{
						continue;
					}
					float speed = Mathf.Abs(relativeMove[k]);
					float entry = speed > 0f ? gap / speed : float.PositiveInfinity;
					if (entry > latestEntry)
					{
						latestEntry = entry;
						axis = k;
						sign = previousA.center[k] >= previousB.center[k] ? 1f : -1f;
					}
				}
			}
			if (axis < 0)
			{
				float least = float.PositiveInfinity;
				for (int k = 0; k < 3; k++)
				{
					float overlap = Mathf.Min(boxA.max[k] - boxB.min[k], boxB.max[k] - boxA.min[k]);
					if (overlap < least)
					{
						least = overlap;
						axis = k;
						sign = boxA.center[k] >= boxB.center[k] ? 1f : -1f;
					}
				}
			}
		}

		/// <summary>
		/// Where two touching boxes meet: on b's face across the axis, in the middle of their overlap
		/// along the others.
		/// </summary>
		private static Vector3 ContactPointOf(Bounds boxA, Bounds boxB, int axis, float sign)
		{
			Vector3 point = Vector3.zero;
			for (int k = 0; k < 3; k++)
			{
				if (k == axis)
				{
					point[k] = sign > 0f ? boxB.max[k] : boxB.min[k];
				}
				else
				{
					float low = Mathf.Max(boxA.min[k], boxB.min[k]);
					float high = Mathf.Min(boxA.max[k], boxB.max[k]);
					point[k] = low <= high ? (low + high) * 0.5f : (boxA.center[k] + boxB.center[k]) * 0.5f;
				}
			}
			return point;
		}

		/// <summary>
		/// The unit vector along the axis with the sign.
		/// </summary>
		private static Vector3 AxisVector(int axis, float sign)
		{
			Vector3 v = Vector3.zero;
			v[axis] = sign;
			return v;
		}

		/// <summary>
		/// Whether the rounded collider's bottom (box) meets the top of the other box within its
		/// tolerance while its centre is above that top.
		/// </summary>
		private static bool RestsOn(Collider rounded, Bounds box, Bounds other)
		{
			float tolerance = Mathf.Max(rounded.RoundedBottomTolerance(), _contactOffset);
			float depth = other.max.y - box.min.y;
			return depth <= tolerance && box.center.y > other.max.y;
		}

		/// <summary>
		/// Pushes the moving body (or both, half each) out of the other along the normal until the
		/// boxes touch, and takes away the velocity into the contact.
		/// </summary>
		private static void Separate(Collider a, Collider b, int axis, float sign)
		{
			Vector3 normal = AxisVector(axis, sign);
			Bounds boxA = a._stepBounds;
			Bounds boxB = b._stepBounds;
			// How far a must move along the normal for the faces to meet; negative when they are
			// already apart (a swept contact stops a body that went through within the step too).
			float depth = sign > 0f ? boxB.max[axis] - boxA.min[axis] : boxA.max[axis] - boxB.min[axis];
			bool dynamicA = IsDynamic(a._stepBody);
			bool dynamicB = IsDynamic(b._stepBody);
			if (depth > 0f)
			{
				float shareA = dynamicA ? (dynamicB ? 0.5f : 1f) : 0f;
				float shareB = dynamicB ? (dynamicA ? 0.5f : 1f) : 0f;
				if (shareA > 0f)
				{
					Push(a, normal * (depth * shareA));
				}
				if (shareB > 0f)
				{
					Push(b, -normal * (depth * shareB));
				}
			}
			if (dynamicA && Vector3.Dot(a._stepBody.velocity, normal) < 0f)
			{
				Vector3 v = a._stepBody.velocity;
				v[axis] = 0f;
				a._stepBody.velocity = v;
			}
			if (dynamicB && Vector3.Dot(b._stepBody.velocity, normal) > 0f)
			{
				Vector3 v = b._stepBody.velocity;
				v[axis] = 0f;
				b._stepBody.velocity = v;
			}
		}

		private static void Push(Collider collider, Vector3 offset)
		{
			Rigidbody body = collider._stepBody;
			Transform bodyTransform = body.transform;
			Vector3 current = bodyTransform.position;
			Vector3 target = body.FreezeMove(current, current + offset);
			Vector3 moved = target - current;
			if (moved == Vector3.zero)
			{
				return;
			}
			bodyTransform.position = target;
			// Keep this step's boxes of the body's colliders in step with the move.
			for (int i = 0; i < _stepCount; i++)
			{
				Collider other = _stepColliders[i];
				if (ReferenceEquals(other._stepBody, body))
				{
					other._stepBounds = new Bounds(other._stepBounds.center + moved, other._stepBounds.size);
				}
			}
		}

		/// <summary>
		/// Sends enter messages for new contacts and exit messages for contacts that ended while both
		/// colliders are still live (Unity sends none when an object is turned off or destroyed).
		/// </summary>
		private static void SendContactMessages()
		{
			_messages.Clear();
			foreach (Contact contact in _contacts.Values)
			{
				if (contact.isNew)
				{
					QueueMessages(contact, true);
				}
			}
			foreach (KeyValuePair<long, Contact> previous in _nextContacts)
			{
				if (!_contacts.ContainsKey(previous.Key) && previous.Value.a.IsLive() && previous.Value.b.IsLive())
				{
					QueueMessages(previous.Value, false);
				}
			}
			_nextContacts.Clear();
			for (int i = 0; i < _messages.Count; i++)
			{
				PendingMessage message = _messages[i];
				if (message.target != null)
				{
					message.target.SendMessage(message.name, message.argument, SendMessageOptions.DontRequireReceiver);
				}
			}
			_messages.Clear();
		}

		private static void QueueMessages(Contact contact, bool enter)
		{
			if (contact.trigger)
			{
				string name = enter ? "OnTriggerEnter" : "OnTriggerExit";
				QueueForCollider(contact.a, name, contact.b);
				QueueForCollider(contact.b, name, contact.a);
			}
			else
			{
				string name = enter ? "OnCollisionEnter" : "OnCollisionExit";
				QueueForCollider(contact.a, name, MakeCollision(contact.b, contact.point, AxisVector(contact.axis, contact.sign)));
				QueueForCollider(contact.b, name, MakeCollision(contact.a, contact.point, AxisVector(contact.axis, -contact.sign)));
			}
		}

		/// <summary>
		/// Queues the message for the collider's object and, when its body is on another object,
		/// for the body's object too.
		/// </summary>
		private static void QueueForCollider(Collider collider, string name, object argument)
		{
			_messages.Add(new PendingMessage(collider.gameObject, name, argument));
			Rigidbody body = collider._stepBody;
			if (!(body is null) && !ReferenceEquals(body.gameObject, collider.gameObject))
			{
				_messages.Add(new PendingMessage(body.gameObject, name, argument));
			}
		}

		private static Collision MakeCollision(Collider other, Vector3 point, Vector3 normal)
		{
			Collision collision = new Collision();
			collision._collider = other;
			collision._rigidbody = other._stepBody;
			ContactPoint contactPoint = new ContactPoint();
			contactPoint.point = point;
			contactPoint.normal = normal;
			collision._contacts = new ContactPoint[] { contactPoint };
			return collision;
		}

		/// <summary>
		/// Whether a query on the layers considers the collider (triggers too, as Unity's default).
		/// </summary>
		private static bool QueryCandidate(Collider collider, int layerMask)
		{
			return collider.IsLive() && (layerMask & (1 << collider._gameObject.layer)) != 0;
		}

		/// <summary>
		/// Slab test of a ray against a box: the distance and face normal where the ray enters it.
		/// </summary>
		private static bool RayBox(Vector3 origin, Vector3 dir, Bounds box, out float distance, out Vector3 normal)
		{
			distance = 0f;
			normal = Vector3.zero;
			Vector3 min = box.min;
			Vector3 max = box.max;
			float tEnter = float.NegativeInfinity;
			float tExit = float.PositiveInfinity;
			int enterAxis = -1;
			float enterSign = 0f;
			for (int k = 0; k < 3; k++)
			{
				float o = origin[k];
				float d = dir[k];
				if (Mathf.Abs(d) < 1e-8f)
				{
					if (o < min[k] || o > max[k])
					{
						return false;
					}
					continue;
				}
				float t1 = (min[k] - o) / d;
				float t2 = (max[k] - o) / d;
				float near = Mathf.Min(t1, t2);
				float far = Mathf.Max(t1, t2);
				if (near > tEnter)
				{
					tEnter = near;
					enterAxis = k;
					enterSign = d > 0f ? -1f : 1f;
				}
				tExit = Mathf.Min(tExit, far);
			}
			if (enterAxis < 0 || tEnter > tExit || tEnter < 0f)
			{
				return false;
			}
			distance = tEnter;
			normal[enterAxis] = enterSign;
			return true;
		}

		/// <summary>
		/// Two colliders touching, as found in a step.
		/// </summary>
		private sealed class Contact
		{
			public Collider a;
			public Collider b;
			public bool trigger;
			public bool isNew;
			/// <summary>The normal (from b toward a) is the unit vector along axis with sign.</summary>
			public int axis;
			public float sign;
			public Vector3 point;
		}

		private struct PendingMessage
		{
			public readonly GameObject target;
			public readonly string name;
			public readonly object argument;

			public PendingMessage(GameObject target, string name, object argument)
			{
				this.target = target;
				this.name = name;
				this.argument = argument;
			}
		}
	}

	/// <summary>
	/// Compares by reference, for engine objects whose == treats destroyed ones as null.
	/// </summary>
	internal sealed class ReferenceComparer<T> : IEqualityComparer<T> where T : class
	{
		public static readonly ReferenceComparer<T> Instance = new ReferenceComparer<T>();

		public bool Equals(T x, T y)
		{
			return ReferenceEquals(x, y);
		}

		public int GetHashCode(T obj)
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
		}
	}
}
