/*
 * In LateUpdate, after the Update movement of the frame, this pins each selected world axis of the
 * position to the target. Axes that are not selected keep their current value.
 */
using UnityEngine;


public class OverridePosition : MonoBehaviour
{
	[SerializeField]
	private Vector3 _targetPosition;

	[SerializeField]
	private bool _useX;

	[SerializeField]
	private bool _useY;

	[SerializeField]
	private bool _useZ;

	private void LateUpdate()
	{
		Vector3 position = transform.position;

		if(_useX)
		{
			position.x = _targetPosition.x;
		}

		if(_useY)
		{
			position.y = _targetPosition.y;
		}

		if(_useZ)
		{
			position.z = _targetPosition.z;
		}

		transform.position = position;
	}
}
