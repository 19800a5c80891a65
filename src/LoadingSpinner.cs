/*
 * On Awake, starts an endless linear rotation of -360° about local z every 2 s; ignoring time
 * scale keeps it turning while paused.
 */
using UnityEngine;
using System.Collections;
using InfiniteRunner.Game;

public class LoadingSpinner : MonoBehaviour
{
	private const float _FULL_ROTATION_DURATION = 2f;

	private void Awake()
	{
		Hashtable hashtable	= new Hashtable();
		hashtable.Add("z", -360f);
		hashtable.Add("islocal", true);
		hashtable.Add("time", _FULL_ROTATION_DURATION);
		hashtable.Add("easetype", "linear");
		hashtable.Add("ignoretimescale", true);
		hashtable.Add("looptype", "loop");
		iTween.RotateAdd(gameObject, hashtable);
	}
}
