using UnityEngine;

public class RotatingBillboard : MonoBehaviour {

	[SerializeField]
	private Transform _camera;
	[SerializeField]
	private Vector3 _rotation;

	// Update is called once per frame
	void Update () {
		transform.LookAt (_camera);
		// LookAt resets the rotation every frame, so the offset is _rotation times seconds since
		// startup: 10 per second gives 50 at 5 s.
		transform.eulerAngles += _rotation * Time.time;
	}
}
