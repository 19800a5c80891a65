/*
 * Picks a random idle 0–2 only when the last pick was 0, otherwise forces 0, so non-zero idles
 * never play twice in a row.
 */
using UnityEngine;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

public class Run : StateMachineBehaviour
{
	private const int nrOfIdles		= 3;
	private int _lastIdleIndex;

	public override void OnStateMachineEnter(Animator animator, int stateMachinePathHash)
	{
		int idleIndex	= 0;

		if (_lastIdleIndex == 0)
		{
			idleIndex	= Random.Range(0, nrOfIdles);
		}

		animator.SetInteger("IdleIndex", idleIndex);

		_lastIdleIndex	= idleIndex;
	}
}
