/*
 * When a collider on the Player layer enters this trigger, passes its two curves and its world
 * bounds to the camera.
 */
using UnityEngine;

public class CameraTiltTrigger : MonoBehaviour {

	[SerializeField] private AnimationCurve _positionOffsetCurve;
	[SerializeField] private AnimationCurve _rotationOffsetCurve;

	private int _playerLayer;

	void Awake () {
		_playerLayer = LayerMask.NameToLayer("Player");
	}

	void OnTriggerEnter (Collider other) {
		if(other.gameObject.layer == _playerLayer) {
			CameraController.Instance.SetCameraOffsetCurves(_positionOffsetCurve, _rotationOffsetCurve, GetComponent<Collider>().bounds);
		}
	}

}
