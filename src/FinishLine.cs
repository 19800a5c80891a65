/*
 * Calls BossController.ReachedFinishLine once when a Player- or Boss-tagged collider enters this
 * trigger; disabling the object re-arms it.
 */
using UnityEngine;

[RequireComponent(typeof(Collider))]
public class FinishLine : MonoBehaviour {

	private bool _hasBeenReached;

	void OnDisable () {
		_hasBeenReached = false;
	}
	void OnTriggerEnter (Collider other)
	{
		if (!_hasBeenReached && (other.tag == "Player" || other.tag == "Boss"))
		{
			BossController.Instance.ReachedFinishLine();   
			_hasBeenReached = true;
		}
	}
}
