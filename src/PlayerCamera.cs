/*
 * Each physics step, eases the camera toward the player position plus _offset. For example, 0.02 /
 * 0.1 closes 20% of the gap per step.
 */
using UnityEngine;

public class PlayerCamera : MonoBehaviour
{

	[SerializeField]
	private Transform _player;

	[SerializeField]
	private Vector3 _offset;

	[SerializeField]
	private float _smoothing;

	private void FixedUpdate()
	{
		if(_player)
		{
			transform.position = Vector3.Lerp(transform.position, _player.position + _offset, (Time.fixedDeltaTime / _smoothing));
		}
	}
}
