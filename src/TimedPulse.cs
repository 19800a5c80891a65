/*
 * Scales the object each frame by a looping curve of elapsed time times speed. It restarts from
 * its starting scale whenever enabled or disabled.
 */
using UnityEngine;

public class TimedPulse : MonoBehaviour
{
	[SerializeField]
	private AnimationCurve _pulseCurve;
	[SerializeField]
	private float _pulseSpeed;
	
	private Vector3 _initialScale;
	private float t;

	void Awake()
	{
		// With Loop wrap, t can grow past the curve's last key and the pulse repeats.
		_pulseCurve.postWrapMode = WrapMode.Loop;
		_initialScale = transform.localScale;
	}

	void OnEnable()
	{
		Reset();
	}

	void OnDisable()
	{
		Reset();
	}

	void Update()
	{
		transform.localScale = _initialScale * _pulseCurve.Evaluate(t * _pulseSpeed);
		t += Time.deltaTime;
	}

	private void Reset()
	{
		t = 0;
		transform.localScale = _initialScale;
	}
}
