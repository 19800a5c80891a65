/*
 * Plays a legacy Animation clip once the player comes within a set distance along z, then keeps
 * its playback speed in step with pause state and, optionally, with the player's forward speed.
 * Awake caches the named animation state, and OnEnable rewinds to the first frame and subscribes
 * to the pause event. Update waits for the trigger distance and afterwards sets the speed every
 * frame.
 */
using UnityEngine;
using InfiniteRunner.Player;
using InfiniteRunner.Game;

/// <summary>
/// Controls the animated objects
/// </summary>
public class AnimatedObject : MonoBehaviour {
	#region Private Variables
	Animation _animation;
	AnimationState _animationState;
	bool _hasStarted;
	#endregion
	
	public float distanceToStart = 50;
	public float animationSpeed = 1f;
	public string animationName = "Take 001";
	public bool updateSpeed = false;

	#region Lifecycle Methods
	void Awake () {
		_animation = GetComponent<Animation>();
		_animationState = _animation[animationName];
		_animationState.speed = animationSpeed;
	}

	void Start() {
		_animationState.clip.SampleAnimation(gameObject, 0f);
	}
	
	void OnEnable () {
		// Clearing the flag and sampling frame 0 makes a re-enabled object wait for the player
		// again from its pose at time zero.
		_hasStarted = false;
		_animationState.clip.SampleAnimation(gameObject, 0f);

		GameManager.instance.OnPauseGame += GamePaused;
	}

	void OnDisable() {
		GameManager.instance.OnPauseGame -= GamePaused;
	}
	
	void Update () {
		if (!_hasStarted) {
			// The check is player z greater than object z minus distanceToStart; an object at
			// z=200 with distance 50 starts once the player passes z=150.
			if (PlayerController.instance.transform.position.z > transform.position.z - distanceToStart) {
				_animation.Play();
				_hasStarted = true;
			}
		} else {
			_animationState.speed = GetAnimationSpeed();
		}
	}
	#endregion

	#region Event Handlers
	/// <summary>
	/// Stops the animation when the game is paused, resumes when unpaused
	/// </summary>
	void GamePaused (bool isPaused) {
		_animationState.speed = isPaused ? 0f : GetAnimationSpeed();
	}
	#endregion

	#region Private Methods
	float GetAnimationSpeed() {
		// Returns 0 while paused; with updateSpeed set, the speed is scaled by ForwardSpeed/7.5,
		// so ForwardSpeed 15 with animationSpeed 1 plays the clip at speed 2.
		return GameManager.instance.gamePaused ? 0f : (updateSpeed ? (animationSpeed * PlayerController.instance.ForwardSpeed / 7.5f) : animationSpeed);
	}
	#endregion
}
