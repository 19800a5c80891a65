/*
 * Handles one coin or crystal: it is collected when the player's collider touches it, and a
 * primary coin touched by the magnet collider is first pulled toward the player. Collect reports
 * to the player and game managers, plays a sound chosen by coin type and returns the object
 * through CollidableDeactivation. On enable the rotation animation is offset by z position so that
 * neighbouring coins do not spin in step.
 */
using UnityEngine;
using System.Collections;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

/// <summary>
/// The Coin class controls coins and their interactions, as well as their animations
/// </summary>
public class CoinObject : CollidableObject {
	#region Static Constants
	const string RotateAnimation = "Rotate";
	#endregion
	
	#region Editor Variables
	[SerializeField] CoinType _coinType;
	[SerializeField] float _collectSpeed;
	[SerializeField] Vector3 _collectPoint;
	[SerializeField] float _sqrCollectDistance;
	[SerializeField] AnimationCurve _pullCurve;
	#endregion
	
	#region Private Fields
	Vector3 _pullStartPosition;
	bool _isBeingCollected;
	Animation _animation;
	AnimationState _animationState;
	int _playerLayer;
	int _magnetLayer;
	#endregion
	
	#region Lifecycle Methods
	void Awake() {
		_animation = transform.GetChild(0).GetComponent<Animation>();
		if (_animation) {
			_animationState = _animation[RotateAnimation];
		}
		_playerLayer = LayerMask.NameToLayer("Player");
		_magnetLayer = LayerMask.NameToLayer("CoinMagnet");
	}
	
	void OnEnable() {
		if (_animation) {
			StartCoroutine(OffsetRotationCoroutine());
		}
	}
	
	void OnTriggerEnter(Collider other) {
		// _isBeingCollected blocks a second pull or collection while a pull is running.
		if (!_isBeingCollected) {
			if (other.gameObject.layer == _playerLayer) {
				Collect();
			}
			else if (_coinType == CoinType.Primary && other.gameObject.layer == _magnetLayer) {
				StartCoroutine(PullCoinCoroutine());
			}
		}
	}
	#endregion
	
	#region Public Methods
	public void Collect () {
		PlayerController.instance.CoinCollected(_coinType == CoinType.Primary ? true : false);
		GameManager.instance.CoinCollected(1, _coinType == CoinType.Primary ? true : false);
		AudioManager.instance.PlaySoundEffect(_coinType == CoinType.Primary ? SoundEffects.CoinSoundEffect : SoundEffects.CrystalSoundEffect);
		CollidableDeactivation ();
	}
	#endregion
	
	#region Coroutines
	IEnumerator PullCoinCoroutine() {
		_isBeingCollected = true;
		Vector3 pullStartPosition = transform.position;
		float t = 0;
		// Loops until the coin is within the square root of _sqrCollectDistance of the player
		// position plus _collectPoint, a target that moves with the player every frame.
		while ((PlayerController.instance.transform.position + _collectPoint - transform.position).sqrMagnitude > _sqrCollectDistance) {
			if (!GameManager.instance.gamePaused) {
				// The curve input grows with time and speed: with _collectSpeed 2 and ForwardSpeed
				// 8, after 0.5 s the curve is sampled at 0.5*(2+8/4)=2. Pausing freezes both the
				// position and t.
				transform.position = Vector3.Lerp(pullStartPosition, PlayerController.instance.transform.position + _collectPoint, _pullCurve.Evaluate(t * (_collectSpeed + PlayerController.instance.ForwardSpeed / 4)));
				t += Time.deltaTime;
			}
			yield return null;
		}
		Collect();
		_isBeingCollected = false;
	}

	IEnumerator OffsetRotationCoroutine() {
		yield return new WaitForEndOfFrame();
		// Starts the clip at a time derived from z; z=125 with a 4 s clip gives 12.5 % 4 = 0.5 s.
		_animationState.time = (transform.position.z / 10) % _animationState.length;
	}
	#endregion
}
