/*
 * Each time the sub-state machine is entered, sets JumpIndex to a random 0, 1 or 2.
 */
using UnityEngine;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

public class Jump : StateMachineBehaviour
{
	private const int nrOfJumps = 3;

	public override void OnStateMachineEnter(Animator animator, int stateMachinePathHash)
	{
		animator.SetInteger("JumpIndex", Random.Range(0, nrOfJumps));
	}
}
