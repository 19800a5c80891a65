/*
 * Pauses the particle system and its children in step with the GameManager pause event, and
 * resumes them afterwards. It subscribes to the event only while enabled.
 */
using InfiniteRunner.Game;
using UnityEngine;


[RequireComponent(typeof(ParticleSystem))]
public class PausableParticleSystem : MonoBehaviour
{
	private ParticleSystem _particleSystem;

	private void Awake()
	{
		_particleSystem = GetComponent<ParticleSystem>();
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
		if(isPaused)
		{
			if(_particleSystem.isPlaying)
			{
				_particleSystem.Pause(true);
			}
		}
		else
		{
			// Only a paused system is resumed, so a system that was stopped is not restarted on
			// unpause.
			if(_particleSystem.isPaused)
			{
				_particleSystem.Play(true);
			}
		}	
	}
}
