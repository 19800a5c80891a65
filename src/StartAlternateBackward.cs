/*
 * On entry, clears its bool and turns off controls and dust particles. Once the state finishes
 * playing, it freezes the animator on its last frame; StartAlternateForward restores the speed.
 */
using UnityEngine;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

public class StartAlternateBackward : StateMachineBehaviour
{
	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		animator.SetBool("StartAlternateBackward", false);
	    InputController.instance.enableControls	= false;
	    PlayerController.instance.emitDustParticles = false;
	}

	public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		// Passes once the first play-through of the state has reached its end.
		if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1)
		{
			animator.speed	= 0;
		}
	}
}
