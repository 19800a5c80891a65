/*
 * Clears the Space bool on entry, so the parameter is used up once the state is reached.
 */
using UnityEngine;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

public class SpaceAnim : StateMachineBehaviour
{
	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		animator.SetBool("Space", false);
	}
}
