/*
 * Drives the gameplay camera. Each frame it eases toward a pose derived from the player's weighted
 * position and rotation plus a state-dependent offset. Boosting, game over and normal play each
 * choose their own offsets, and tilt triggers add curve-driven offsets while the camera passes
 * through them. It subscribes to game, powerup, player and boss events in Start, plays the
 * CameraStart animation as the intro after a fresh start, and shakes on obstacle collisions.
 * LateUpdate gives shaders a projection matrix built at the normal field of view, then leaves the
 * camera at a separate culling field of view.
 */
using UnityEngine;
using InfiniteRunner.Game;
using InfiniteRunner.Player;
using System.Collections;

public class CameraController : MonoBehaviour {

	public static CameraController Instance;

	[SerializeField] private PlayerController _player;
	[SerializeField, Range(1f, 179f)] private float _frustumCullingFieldOfView;

	[Header("Movement")]
	[SerializeField] private Vector3 _positionOffset;
	/// <summary>
	/// Per-axis share of the player's x and y position that the camera follows. CheckAdjacent and
	/// HandleTapBattle temporarily change the working copy in _currentPositionWeight.
	/// </summary>
	[SerializeField] private PositionWeight _playerPositionWeight;
	[SerializeField] private Vector3 _movementSmoothing;
	[SerializeField] private bool _followJump;

	[Header("Rotation")]
	[SerializeField] private Vector3 _rotationOffset;
	[SerializeField] private RotationWeight _playerRotationWeight;
	[SerializeField, Range(0f, 1f)] private float _rotationSmoothing;
	[SerializeField] private bool _followUpHill;
	[SerializeField] private bool _followDownHill;

	[Header("Game Over")]
	[SerializeField] private Vector3 _collisionPositionOffset;
	[SerializeField] private Vector3 _collisionRotationOffset;

	[Space(10f)]
	[SerializeField] private Vector3 _pitPositionOffset;
	[SerializeField] private Vector3 _pitRotationOffset;

	[Space(10f)]
	[SerializeField] private Vector3 _lostPositionOffset;
	[SerializeField] private Vector3 _lostRotationOffset;

	[Header("Powerups")]
	[SerializeField] private Vector3 _boosterPositionOffset;
	[SerializeField] private Vector3 _boosterRotationOffset;

	[Header("Shake")]
	[SerializeField] private float _shakeDuration;
	[SerializeField] private float _shakeIntensity;

	private PositionWeight _currentPositionWeight;
	private Vector3 _initialPosition;
	private Quaternion _initialRotation;

	private Vector3 _calculatedPosition;
	private Quaternion _calculatedRotation;

	private Vector3 _gameOverPositionOffset;
	private Quaternion _gameOverRotationOffset;

	private Vector3 _triggerPositionOffset;
	private Vector3 _triggerRotationOffset;

	private Coroutine _cameraOffsetRoutine;
	/// <summary>
	/// Smoothed z distance from the followed point. Only this distance is eased, so the camera
	/// never lags behind forward speed.
	/// </summary>
	private float _lastRelativeZ;
	private float _storedPositionWeightX;
	private float _normalFieldOfView;
	private float _currentShakeIntensity;
	private float _shakeStartTime;
	private float _pauseTime;
	private float _shakeDelta;
	private int _obstacleLayer;

	private Animation _animation;
	private AnimationState _animationState;
	private bool _hasAnimationStarted;

	private bool _isActive;
	private bool _isBoosting;
	private bool _isFollowing;
	private bool _isGameOver;
	private bool _isPaused;
	private bool _isShaking;
	private bool _isTransitioning;
	private bool _isTapBattling;

	private static string CUSTOM_MATRIX_ON = "CUSTOM_MATRIX_ON";

	void Awake () {
		Instance = this;
		// Converted from a layer index to a bit mask, which is the form Physics.Raycast expects.
		_obstacleLayer = 1 << LayerMask.NameToLayer("Obstacle");
		_initialPosition = transform.position;
		_initialRotation = transform.rotation;
		_currentPositionWeight = _playerPositionWeight;

		_animation = GetComponent<Animation>();
		_animationState = _animation["CameraStart"];
		// Poses the camera at the first frame of the intro clip before play starts.
		_animationState.clip.SampleAnimation(gameObject, 0f);

		Shader.EnableKeyword(CUSTOM_MATRIX_ON);
		_normalFieldOfView = Camera.main.fieldOfView;
	}

	void Start () {
		GameManager.instance.OnStartGame += HandleGameStart;
		GameManager.instance.OnEndGame += HandleGameEnd;
		GameManager.instance.OnBackToMenu += HandleBackToMenu;
		Singleton<PowerupsManager>.Instance.OnPowerupActivated += HandlePowerupActivation;
		PlayerController.instance.OnBoosterDeactivation += HandleBoosterDeactivation;
		PlayerController.instance.OnHeadStart += HandleHeadStart;
		PlayerController.instance.OnObstacleCollision += Shake;
		PlayerController.instance.OnSpaceTransition	+= ResetPosition;

		BossController.Instance.OnTapBattle += HandleTapBattle;
	}

	void Update () {
		// While the intro transition runs, following is skipped and the animation is started once;
		// ResetPosition or HandleBackToMenu ends the transition.
		if(_isTransitioning) {
			if(!_hasAnimationStarted) {
				_animation.Play();
				_hasAnimationStarted = true;
			}
		} else if(_isActive) {
			if(_isFollowing) {
				CalculatePositionAndRotation();
			}

			Vector3 positionOffset = _calculatedPosition;
			Quaternion rotationOffset = _calculatedRotation;

			// Boost replaces the base offsets, and tilt-trigger offsets apply in boost and normal
			// play. Game over uses only the offsets chosen in HandleGameEnd.
			if(_isBoosting) {
				positionOffset += _boosterPositionOffset;
				rotationOffset *= Quaternion.Euler(_boosterRotationOffset);

				positionOffset += _triggerPositionOffset;
				rotationOffset *= Quaternion.Euler(_triggerRotationOffset);
			} else if(_isGameOver) {
				positionOffset += _gameOverPositionOffset;
				rotationOffset *= _gameOverRotationOffset;
			} else {
				positionOffset += _positionOffset;
				rotationOffset *= Quaternion.Euler(_rotationOffset);

				positionOffset += _triggerPositionOffset;
				rotationOffset *= Quaternion.Euler(_triggerRotationOffset);
			}

			Vector3 newPosition;
			// Each axis eases by dt divided by its smoothing time. For example, smoothing 0.2 at
			// dt 0.02 gives t 0.1, so the camera covers 10% of the remaining gap each frame.
			// Epsilon avoids division by zero; a smoothing of 0 makes t huge, which Lerp clamps to
			// 1, so the camera snaps.
			newPosition.x = Mathf.Lerp(transform.position.x, positionOffset.x, Time.deltaTime / Mathf.Max(_movementSmoothing.x, Mathf.Epsilon));
			newPosition.y = Mathf.Lerp(transform.position.y, positionOffset.y, Time.deltaTime / Mathf.Max(_movementSmoothing.y, Mathf.Epsilon));
			// With the player at z 100 and a desired offset of -5, the relative z settles at -5
			// and the camera sits at z 95 whatever the player's speed.
			float relativeZ = Mathf.Lerp(_lastRelativeZ, positionOffset.z - _calculatedPosition.z, Time.deltaTime / Mathf.Max(_movementSmoothing.z, Mathf.Epsilon));
			_lastRelativeZ = relativeZ;
			newPosition.z = _calculatedPosition.z + relativeZ;
			transform.position = newPosition;
			transform.rotation = Quaternion.Lerp(transform.rotation, rotationOffset, Time.deltaTime / Mathf.Max(_rotationSmoothing, Mathf.Epsilon));

			if(_isShaking) {
				if(Time.time - _shakeStartTime > _shakeDuration) {
					_isShaking = false;
				} else {
					// Jitter is added after the smoothed rotation, so next frame's Lerp starts
					// from the shaken pose. Intensity falls linearly; for example, intensity 2
					// over 0.5 s gives a delta of 4 per second, leaving 1 after 0.25 s.
					Vector3 shake = transform.rotation.eulerAngles;
					shake.x += Random.Range(-_currentShakeIntensity, _currentShakeIntensity);
					shake.y += Random.Range(-_currentShakeIntensity, _currentShakeIntensity);
					shake.z += Random.Range(-_currentShakeIntensity, _currentShakeIntensity);
					_currentShakeIntensity -= _shakeDelta * Time.deltaTime;
					transform.eulerAngles = shake;
				}
			}
		}
	}

	private void CalculatePositionAndRotation (bool checkJump = true) {
		// CheckAdjacent must run first because CalculatePosition reads the x weight it updates.
		CheckAdjacent();
		_calculatedPosition = CalculatePosition(checkJump);
		_calculatedRotation = CalculateRotation();
	}

	private void LateUpdate() {
		// The matrix is read while the normal field of view is set, so shaders get that
		// projection, while the camera itself then uses the culling field of view.
		Camera.main.fieldOfView = _normalFieldOfView;
		Shader.SetGlobalMatrix("projMatrix", Camera.main.projectionMatrix);
		Camera.main.fieldOfView = _frustumCullingFieldOfView;
	}

	private void OnApplicationQuit() {
		Shader.DisableKeyword(CUSTOM_MATRIX_ON);
	}

	/// <summary>
	/// Scales the player position by the weights; z always passes through with weight 1. For
	/// example, weights (0.5, 0) and a player at (2, 1, 50) give (1, 0, 50). Mid-jump the pre-jump
	/// position is used unless _followJump is set or checkJump is false. Negative y is clamped to
	/// 0.
	/// </summary>
	private Vector3 CalculatePosition (bool checkJump = true) {
		Vector3 playerPosition;
		if(!_followJump && checkJump && _player.IsJumping) {
			playerPosition = Vector3.Scale(_player.NonJumpPosition, (Vector3)_currentPositionWeight);
		} else {
			playerPosition = Vector3.Scale(_player.transform.position, (Vector3)_currentPositionWeight);
		}
		playerPosition.y = Mathf.Max(0f, playerPosition.y);

		return playerPosition;
	}

	private Quaternion CalculateRotation () {
		// Each sign is only +1 or -1 and sets the direction of the matching angle. Pitch is +1
		// when the player's forward points downward.
		float playerPitch = Mathf.Sign(Vector3.Dot(_player.transform.forward, Vector3.down));
		float playerYaw = Mathf.Sign(Vector3.Dot(_player.transform.forward, Vector3.right));
		float playerRoll = Mathf.Sign(Vector3.Dot(_player.transform.up, Vector3.left));

		// Up-hill only keeps negative (nose-up) pitch, down-hill only keeps positive pitch,
		// neither zeroes it, and both leave it unchanged.
		if(_followUpHill) {
			if(!_followDownHill) {
				playerPitch = Mathf.Min(playerPitch, 0f);
			}
		} else if(_followDownHill) {
			playerPitch = Mathf.Max(playerPitch, 0f);
		} else {
			playerPitch = 0f;
		}

		// Each magnitude is the angle of the player's single euler component, from 0 to 180. For
		// example, euler x 350 gives 10, and pitch -1 makes -10; a pitch weight of 0.5 then tilts
		// the camera -5 degrees.
		float xAngle = Quaternion.Angle(Quaternion.identity, Quaternion.Euler(Vector3.Scale(_player.transform.eulerAngles, Vector3.right))) * playerPitch;
		float yAngle = Quaternion.Angle(Quaternion.identity, Quaternion.Euler(Vector3.Scale(_player.transform.eulerAngles, Vector3.up))) * playerYaw;
		float zAngle = Quaternion.Angle(Quaternion.identity, Quaternion.Euler(Vector3.Scale(_player.transform.eulerAngles, Vector3.forward))) * playerRoll;

		Quaternion xRotation = Quaternion.AngleAxis(xAngle * _playerRotationWeight.pitch, Vector3.right);
		Quaternion yRotation = Quaternion.AngleAxis(yAngle * _playerRotationWeight.yaw, Vector3.up);
		Quaternion zRotation = Quaternion.AngleAxis(zAngle * _playerRotationWeight.roll, Vector3.forward);

		return xRotation * yRotation * zRotation;
	}

	private void CheckAdjacent () {
		float playerPositionWeightX = _playerPositionWeight.x;

		// Rays start one third of the way from the player to the camera and reach 1 unit to each
		// side, on the obstacle layer only.
		Vector3 customPosition = _player.transform.position + (transform.position - _player.transform.position) / 3f;
		RaycastHit hit;
		if(Physics.Raycast(customPosition, Vector3.left, out hit, 1f, _obstacleLayer)) {
			if(hit.collider.bounds.max.y > transform.position.y) {
				// An obstacle rising above the camera's height makes the camera follow the
				// player's x fully.
				playerPositionWeightX = 1f;
			}
		}

		if(Physics.Raycast(customPosition, Vector3.right, out hit, 1f, _obstacleLayer)) {
			if(hit.collider.bounds.max.y > transform.position.y) {
				playerPositionWeightX = 1f;
			}
		}

		// Eases at 3 × dt per frame, about 5% at 60 fps, so the weight drifts back once no
		// obstacle is beside the camera.
		_currentPositionWeight.x = Mathf.Lerp(_currentPositionWeight.x, playerPositionWeightX, Time.deltaTime * 3f);
		_currentPositionWeight.y = _playerPositionWeight.y;
	}

	private void Shake () {
		// A collision during a running shake is ignored. Requiring a positive duration keeps the
		// delta division valid.
		if(!_isShaking && _shakeIntensity > 0f && _shakeDuration > 0f) {
			_isShaking = true;
			_currentShakeIntensity = _shakeIntensity;
			_shakeDelta = _shakeIntensity / _shakeDuration;
			_shakeStartTime = Time.time;
		}
	}

	private void HandlePowerupActivation (PowerupTypes type) {
		switch(type) {
		case PowerupTypes.Boost:
			_isBoosting = true;
			break;
		}
	}

	private void HandlePowerupDeactivation (PowerupTypes type) {
		switch(type) {
		case PowerupTypes.Boost:
			_isBoosting = false;
			break;
		}
	}

	private void HandleBoosterDeactivation () {
		_isBoosting = false;
	}

	private void HandleHeadStart (bool active) {
		_isBoosting = active;
	}

	public void SetCameraOffsetCurves (AnimationCurve positionOffsetCurve, AnimationCurve rotationOffsetCurve, Bounds bounds) {
		if(_cameraOffsetRoutine != null) {
			StopCoroutine(_cameraOffsetRoutine);
		}
		// A new trigger replaces any tilt still in progress.
		_cameraOffsetRoutine = StartCoroutine(CalculateCameraOffsetRoutine(positionOffsetCurve, rotationOffsetCurve, bounds));
	}

	private IEnumerator CalculateCameraOffsetRoutine (AnimationCurve positionOffsetCurve, AnimationCurve rotationOffsetCurve, Bounds bounds) {
		// Curve length is the time of the last key, so each curve needs at least one key.
		float positionCurveLength = positionOffsetCurve.keys[positionOffsetCurve.length - 1].time;
		float rotationCurveLength = rotationOffsetCurve.keys[rotationOffsetCurve.length - 1].time;

		bool posDone = false;
		bool rotDone = false;

		while(!posDone || !rotDone) {
			if(enabled) {
				// Progress is the camera's z within the trigger's bounds, clamped to 0..1. For
				// example, bounds 10..30 with camera z 20 give 0.5; with a last key at 2, the
				// curve is sampled at 1.
				float progression = Mathf.InverseLerp(bounds.min.z, bounds.max.z, transform.position.z);

				float t1 = progression * positionCurveLength;
				float t2 = progression * rotationCurveLength;

				// The routine finishes only when both curves reach their end, which happens when
				// the camera reaches bounds.max.z. Both offsets are then zeroed.
				if(t1 == positionCurveLength) {
					_triggerPositionOffset = Vector3.zero;
					posDone = true;
				} else {
					_triggerPositionOffset = Vector3.up * positionOffsetCurve.Evaluate(t1);
					posDone = false;
				}

				if(t2 == rotationCurveLength) {
					_triggerRotationOffset = Vector3.zero;
					rotDone = true;
				} else {
					_triggerRotationOffset = Vector3.right * rotationOffsetCurve.Evaluate(t2);
					rotDone = false;
				}
			}

			yield return new WaitForFixedUpdate();
		}

		_cameraOffsetRoutine = null;
	}

	private void HandleBackToMenu () {
		transform.position = _initialPosition;
		transform.rotation = _initialRotation;

		_animation.Stop();
		_animationState.clip.SampleAnimation(gameObject, 0f);

		// Restores the menu field of view that the intro starts from.
		_normalFieldOfView = 33f;

		_hasAnimationStarted = false;
		_isActive = false;
		_isFollowing = false;
		_isGameOver = false;
		_isTransitioning = false;
	}

	private void HandleGameStart (bool fromRevive) {
		// Subscribed on every start and removed in HandleGameEnd, so each start is paired with one
		// removal.
		GameManager.instance.OnPauseGame += HandleGamePaused;

		if(fromRevive) {
			// A revive snaps the camera behind the player and skips the intro; a fresh start
			// resets to the menu pose and sets _isTransitioning so Update plays the intro.
			ResetPosition(false);
		} else {
			HandleBackToMenu();
		}

		if(_isTapBattling) {
			HandleTapBattle(false);
		}

		_isActive = true;
		_isFollowing = true;
		_isGameOver = false;
		_isShaking = false;

		if(!fromRevive) {
			_isTransitioning = true;
		}
	}

	public void HandleGamePaused (bool isPaused) {
		if(_isShaking) {
			if(isPaused) {
				_pauseTime = Time.time;
			} else {
				// Moves the shake start later by the paused time, so the shake resumes with the
				// time it had left.
				_shakeStartTime += Time.time - _pauseTime;
			}
		}

		_animationState.speed = isPaused ? 0f : 1f;
		_isActive = !isPaused;
	}

	private void HandleGameEnd (GameOverType type) {
		GameManager.instance.OnPauseGame -= HandleGamePaused;
		_isGameOver = true;

		// In the tutorial only the position offset changes; the rotation offset keeps whatever
		// value it last had.
		if(GameManager.instance.tutorialOn) {
			_gameOverPositionOffset = _positionOffset;
			return;
		}

		switch(type) {
		case GameOverType.JumpObstacle:
			_gameOverPositionOffset = _collisionPositionOffset;
			_gameOverRotationOffset = Quaternion.Euler(_collisionRotationOffset);
			break;

		case GameOverType.Pit:
			_gameOverPositionOffset = _pitPositionOffset;
			_gameOverRotationOffset = Quaternion.Euler(_pitRotationOffset);
			// Without following, the camera eases toward the last computed pose plus this offset.
			_isFollowing = false;
			break;

		case GameOverType.HitCamera:
			_gameOverPositionOffset = _positionOffset;
			_gameOverRotationOffset = Quaternion.Euler(_rotationOffset);
			_isFollowing = false;
			break;

		case GameOverType.Lost:
			_gameOverPositionOffset = _lostPositionOffset;
			_gameOverRotationOffset = Quaternion.Euler(_lostRotationOffset);
			break;

		default:
			_gameOverPositionOffset = _positionOffset;
			_gameOverRotationOffset = Quaternion.Euler(_rotationOffset);
			break;
		}

		// Called with checkJump false so the final pose uses the player's actual position even
		// mid-jump.
		CalculatePositionAndRotation(false);
	}

	private void HandleTapBattle (bool hasStarted) {
		_isTapBattling = hasStarted;

		if(hasStarted) {
			_storedPositionWeightX = _playerPositionWeight.x;
			// A zero x weight pins the followed x at 0. CheckAdjacent eases the working weight
			// toward this, so the change takes effect gradually.
			_playerPositionWeight.x = 0f;
			_triggerPositionOffset = Vector3.back * 0.75f;
		} else {
			_playerPositionWeight.x = _storedPositionWeightX;
			_triggerPositionOffset = Vector3.zero;
		}
	}

	private void ResetPosition (bool inSpace) {
		if(_cameraOffsetRoutine != null) {
			StopCoroutine(_cameraOffsetRoutine);
			_cameraOffsetRoutine = null;
		}
		_triggerPositionOffset = Vector3.zero;
		_triggerRotationOffset = Vector3.zero;

		// Snaps straight to the normal-play pose with no smoothing; tilt offsets are cleared first
		// so none carry over.
		transform.position = CalculatePosition() + _positionOffset;
		transform.rotation = CalculateRotation() * Quaternion.Euler(_rotationOffset);
		_normalFieldOfView = 60f;
		_animation.Stop();
		_isTransitioning = false;
	}

	public void SetFarClipPlaneSpace () {
		Camera.main.farClipPlane = 200f;
	}

	public void SetFarClipPlaneWorld () {
		Camera.main.farClipPlane = 100f;
	}

	[System.Serializable] private struct PositionWeight {
		[Range(0f, 1f)] public float x;
		[Range(0f, 1f)] public float y;

		public PositionWeight (float x, float y) {
			this.x = x;
			this.y = y;
		}

		/// <summary>
		/// z is set to 1 so Vector3.Scale leaves the player's z unchanged.
		/// </summary>
		public static explicit operator Vector3 (PositionWeight p) {
			return new Vector3(p.x, p.y, 1f);
		}
	}

	[System.Serializable] private struct RotationWeight {
		[Range(0f, 1f)] public float pitch;
		[Range(0f, 1f)] public float yaw;
		[Range(0f, 1f)] public float roll;

		public RotationWeight (float pitch, float yaw, float roll) {
			this.pitch = pitch;
			this.yaw = yaw;
			this.roll = roll;
		}
	}

}
