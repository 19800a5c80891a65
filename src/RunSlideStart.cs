/*
 * The player ducks exactly while the animator is in this state: StartDuck on enter, StopDuck on
 * exit.
 */
using UnityEngine;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

public class RunSlideStart : StateMachineBehaviour
{
	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		PlayerController.instance.StartDuck();
	}

	public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		PlayerController.instance.StopDuck();
	}
}
