/*
 * Freezes one named animation clip while the game is paused by setting its state speed to 0, and
 * sets the speed back to 1 on resume. It listens to the GameManager pause event only while
 * enabled.
 */
using UnityEngine;
using InfiniteRunner.Game;

[RequireComponent(typeof(Animation))]
public class PausableAnimation : MonoBehaviour
{
	[SerializeField]
	private string _animationName;

	private Animation _animation;
	private AnimationState _animationState;

	private void Awake()
	{
		if(string.IsNullOrEmpty(_animationName))
		{
			// With no name set, _animationState stays null, and GamePaused then ignores every
			// event.
			return;
		}

		_animation = GetComponent<Animation>();
		_animationState = _animation[_animationName];
	}

	private void OnEnable()
	{
		GameManager.instance.OnPauseGame += GamePaused;
	}

	private void OnDisable()
	{
		GameManager.instance.OnPauseGame -= GamePaused;
	}

	private void GamePaused(bool isPaused)
	{
		if(_animationState == null)
		{
			return;
		}

		if(isPaused)
		{
			_animationState.speed = 0f;
		}
		else
		{
			_animationState.speed = 1f;
		}
	}
}
