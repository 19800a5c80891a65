/*
 * Each time this is enabled, it waits one frame, then hides the enable group and shows the disable
 * group. PerformAction flips both groups, and ExplosionParticles plays the particle system if one
 * is set.
 */
using UnityEngine;
using System.Collections;

public class TutorialBossAction : MonoBehaviour
{
	[SerializeField]
	private ParticleSystem _particleSystem;
	[SerializeField]
	private GameObject[] _enableGroup;
	[SerializeField]
	private GameObject[] _disableGroup;

	void OnEnable()
	{
		StartCoroutine(PrepareForActionRoutine());
	}
	
	public void PerformAction()
	{
		for (int i = 0; i < _enableGroup.Length; i++)
		{
			_enableGroup[i].SetActive(true);
		}
		
		for (int i = 0; i < _disableGroup.Length; i++)
		{
			_disableGroup[i].SetActive(false);
		}
	}

	public void ExplosionParticles()
	{
		if (_particleSystem)
		{
			_particleSystem.Play();
		}
	}

	IEnumerator PrepareForActionRoutine()
	{
		// Skipping a frame means the reset happens on the frame after enabling, not during
		// OnEnable itself.
		yield return null;
		
		for (int i = 0; i < _enableGroup.Length; i++)
		{
			_enableGroup[i].SetActive(false);
		}

		for (int i = 0; i < _disableGroup.Length; i++)
		{
			_disableGroup[i].SetActive(true);
		}
	}
}
