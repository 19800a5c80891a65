/*
 * Drives a physics ball that is kicked on player contact or toward the boss, then removed through
 * ResourcesManager when it hits an obstacle, the boss or another ball, or when it outlives its
 * time limit. OnEnable restores the local start pose and clears kick state so a reused instance
 * starts fresh, and Init runs on the first enable only. KickBall(bool) makes the body
 * non-kinematic and applies force and torque scaled by the player's current forward speed.
 * GamePaused freezes motion and restores it, while subclasses set _isFireBall and run
 * DeactivateBall.
 */
using UnityEngine;
using System.Collections;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

/// <summary>
/// Controls the ball
/// </summary>
public class Ball : MonoBehaviour {
	#region Protected Variables
	protected Rigidbody _rigidbody;
	protected bool _isFireBall = false;
	/// <summary>
	/// Guards Init so the start position is captured on the first enable, before any kick has moved
	/// the ball.
	/// </summary>
	protected bool _hasInit = false;
	#endregion

	#region Private Variables
	Vector3 _savedVelocity;
	Vector3 _savedAngularVelocity;
	bool _savedUseGravity;
	Vector3 _force = Vector3.zero;
	bool _playSound = false;
	bool _ballKicked = false;
	float _activeTime;
	bool _isDeactivating = false;
	Vector3 _localStartPosition;
	#endregion

	#region Starting Properties
	Vector3 startForce = new Vector3(0f, 200f, 150f);
	float startTorque = 200f;
	protected float _maxActiveTime = 10f;
	#endregion
	
	#region Initialization
	protected virtual void Init() {
		_rigidbody = GetComponent<Rigidbody>();

		_localStartPosition = transform.localPosition;

		_hasInit = true;
	}
	#endregion

	#region Lifecycle Methods
	protected virtual void OnEnable () {
		if (!_hasInit) {
			Init();
		}

		_activeTime = 0f;
		_isDeactivating = false;
		transform.localPosition = _localStartPosition;
		transform.localEulerAngles = Vector3.zero;
		_force = Vector3.zero;
		_playSound = false;
		_ballKicked = false;
		
		GameManager.instance.OnPauseGame += GamePaused;
	}

	void OnDisable() {
		GameManager.instance.OnPauseGame -= GamePaused;
	}
	#endregion

	#region Public Methods
	/// <summary>
	/// Empty here; subclasses override it and call the protected overload.
	/// </summary>
	public virtual void KickBall() {}

	protected void KickBall(bool fromBoss) {
		if (fromBoss) {
			// Direction points from the player to the boss; x is weighted by 90, y by twice and z
			// by once the z gap times 9, so a boss 10 units ahead gives y force 180 and z force 90
			// before speed scaling.
			Vector3 direction = BossController.Instance.transform.position - PlayerController.instance.transform.position;
			float multiplier = 9f;
			_force = new Vector3(direction.x * 10f * multiplier, direction.z * multiplier * 2f, direction.z * multiplier);
		} else {
			_force = startForce;
		}

		// ResetOrientation zeroes velocity and rotation so the new force is not added to leftover
		// motion; it also turns gravity off and sets kinematic, which the lines below undo.
		ResetOrientation();
		// Only the forward component is scaled; start force z 150 at speed 2 becomes 300.
		_force.z *= PlayerController.instance.currentForwardSpeed;
		
		_rigidbody.useGravity = true;
		_rigidbody.isKinematic = false;
		_rigidbody.AddForce(_force);
		_rigidbody.AddTorque(Vector3.right * startTorque * PlayerController.instance.currentForwardSpeed);

		_playSound = true;

		_ballKicked = true;

		AudioManager.instance.PlaySoundEffect(SoundEffects.ShootSoundEffect);

		// Restarting the clock gives a kicked ball the full _maxActiveTime.
		_activeTime = 0;
	}
	#endregion
	
	#region Private Methods
	void OnCollisionEnter(Collision other) {
		if (_isFireBall) {
			// A fire ball is removed by an obstacle only after _activeTime reaches 1 second, and
			// _activeTime advances only while DeactivateBall runs.
			if (other.gameObject.layer == LayerMask.NameToLayer("Obstacle") && _activeTime >= 1f) {
				ResourcesManager.Instance.RemoveResourceInstance(gameObject);
			}
		}
		else {
			if (_ballKicked && other.gameObject.layer == LayerMask.NameToLayer("Boss")) {
				ResetOrientation();
				ResourcesManager.Instance.RemoveResourceInstance(gameObject);
			} else if (!_ballKicked && other.gameObject.layer == LayerMask.NameToLayer("Player")) {
				KickBall(false);
			}
		}

		// Contact between two balls removes both, whatever the checks above decided.
		if (other.gameObject.layer == LayerMask.NameToLayer("Ball")) {
			ResourcesManager.Instance.RemoveResourceInstance(other.gameObject);
			ResourcesManager.Instance.RemoveResourceInstance(gameObject);
		}
	}

	void OnTriggerEnter(Collider other) {
		if (other.gameObject.layer == LayerMask.NameToLayer("Obstacle")) {
			PlayerController.instance.StartParticleSystem(PlayerController.instance.rockDestructionParticleSystem, other.transform.position + Vector3.up, Vector3.up);
			
			// Walks up from the obstacle's parent to the first transform whose name contains
			// "ctrl", and removes that whole object instead of the hit collider.
			Transform trans = other.transform.parent;
			while (!trans.name.Contains("ctrl")) {
				trans = trans.transform.parent;
			}

			ResourcesManager.Instance.RemoveResourceInstance(trans.gameObject, true);
			ResourcesManager.Instance.RemoveResourceInstance(gameObject, true);

			// _playSound is set only by a kick, so the explosion sound plays for kicked balls and
			// once at most.
			if (_playSound) {
				AudioManager.instance.PlaySoundEffect(SoundEffects.RockExplodeSoundEffect);
				_playSound = false;
			}
		} else if (!_ballKicked && other.gameObject.layer == LayerMask.NameToLayer("Player")) {
			KickBall(false);
		}
	}

	/// <summary>
	/// Adds frame deltas to _activeTime and removes the ball once it exceeds _maxActiveTime (10 s
	/// by default); _isDeactivating tells GamePaused to stop and restart this coroutine.
	/// </summary>
	protected IEnumerator DeactivateBall() {
		_isDeactivating = true;
		while(true) {
			_activeTime += Time.deltaTime;
			if (_activeTime > _maxActiveTime) {
				ResourcesManager.Instance.RemoveResourceInstance(gameObject);
				yield break;
			}
			yield return new WaitForEndOfFrame();
		}
	}

	public void GamePaused(bool paused) {
		if (paused) {
			// Velocity and gravity are saved before ResetOrientation clears them and makes the
			// body kinematic.
			_savedVelocity = _rigidbody.velocity;
			_savedAngularVelocity = _rigidbody.angularVelocity;
			_savedUseGravity = _rigidbody.useGravity;
			_rigidbody.isKinematic = true;
			ResetOrientation();
			if (_isDeactivating) {
				StopCoroutine("DeactivateBall");
			}
		}
		else {
			_rigidbody.isKinematic = false;
			_rigidbody.useGravity = _savedUseGravity;
			// VelocityChange applies the saved speed directly, regardless of mass, onto a body
			// whose velocity ResetOrientation left at zero.
			_rigidbody.AddForce(_savedVelocity, ForceMode.VelocityChange);
			_rigidbody.AddTorque(_savedAngularVelocity, ForceMode.VelocityChange);
			if (_isDeactivating) {
				// The restarted coroutine keeps the accumulated _activeTime, because only OnEnable
				// and KickBall reset it.
				StartCoroutine("DeactivateBall");
			}
		}

	}

	protected void ResetOrientation() {
		_rigidbody.velocity = Vector3.zero;
		transform.rotation = _rigidbody.rotation = Quaternion.Euler(Vector3.zero);
		_rigidbody.useGravity = false;
		_rigidbody.isKinematic = true;
	}
	#endregion
}
