/*
 * Animator state behaviour whose enter and exit hooks do nothing.
 */
using UnityEngine;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

public class Hit : StateMachineBehaviour
{
	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}

	public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}
}
