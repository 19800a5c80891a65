/*
 * Each time the sub-state machine is entered, clears Reset and picks a random start pose 0, 1 or
 * 2.
 */
using UnityEngine;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

public class StartPose : StateMachineBehaviour
{
	private const int _nrOfStartPoses = 3;

	public override void OnStateMachineEnter(Animator animator, int stateMachinePathHash)
	{
		animator.SetBool("Reset", false);
		animator.SetInteger("StartPoseIndex", Random.Range(0, _nrOfStartPoses));
	}
}
