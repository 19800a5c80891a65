/*
 * Each frame, grows the uniform scale by speed times deltaTime until x exceeds max_size, then
 * shrinks it until x drops below min_size, and repeats.
 */
using UnityEngine;

public class LocalPulse : MonoBehaviour {
	
	bool _skrinking;
	public float speed = 1.0f;
	public float max_size = 1.5f;
	public float min_size = 0.5f;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Only x is checked, and the step is applied before the bound is tested again, so the
		// scale can overshoot each bound by up to one frame's step.
		var growing_distance = speed * Time.deltaTime;
	    if(!_skrinking)
		{
			if(transform.localScale.x <= max_size)
			{
				transform.localScale += new Vector3(growing_distance, growing_distance, growing_distance);
			}
			else
			{
				_skrinking = true;
			}
		}
		else
		{
			if(transform.localScale.x >= min_size)
			{
				transform.localScale -= new Vector3(growing_distance, growing_distance, growing_distance);
			}
			else
			{
				_skrinking = false;
			}
		}
	}
}
