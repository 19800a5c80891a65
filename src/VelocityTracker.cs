/*
 * Each frame sets Velocity to the distance moved since the last frame divided by deltaTime, in
 * world units per second.
 */
using UnityEngine;

public class VelocityTracker : MonoBehaviour
{
	public Vector3 Velocity { get; private set; }

	private Vector3 _oldPosition;

	private void Awake ()
	{
		_oldPosition			= transform.position;
	}

	private void Update ()
	{
		Velocity				= (transform.position - _oldPosition) / Time.deltaTime;
		_oldPosition			= transform.position;
	}
}
