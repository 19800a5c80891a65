/*
 * Clears its bool and sets the animator speed back to 1, undoing the freeze from
 * StartAlternateBackward. On exit, it turns controls and dust particles back on.
 */
using UnityEngine;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

public class StartAlternateForward : StateMachineBehaviour
{
	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		animator.SetBool("StartAlternateForward", false);
		animator.speed = 1;
	}

	public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		InputController.instance.enableControls	= true;
		PlayerController.instance.emitDustParticles = true;
	}
}
